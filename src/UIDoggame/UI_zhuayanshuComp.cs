/*
 * Runs a tap game on a UI_yanshuComp child. Every 1.5 seconds PopRandomHole plays "t0" on one of
 * three holes. Tapping a hole plays the hammer transition, then the hole's "t3", stops the timer
 * and sets m_c1 to page 1. The reward buttons add 30 coins, or 60 after a video, then close
 * through m_btnClose and store the claim time in AppConfig and Prefs.
 */
using FairyGUI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Networking;
using System.Timers;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;


namespace UIDoggame
{
    public class UI_zhuayanshuComp : GComponent
    {
        public Controller m_c1;
        public UI_yanshuComp m_n71;
        public UI_BtnClose m_btnClose;
        public GTextField m_n86;
        public GTextField m_n87;
        public GMovieClip m_n88;
        public UI_BtnDoubleGet m_n89;
        public UI_BtnOneGet m_n90;
        public Transition m_t0;
        public const string URL = "ui://nttwkbgrx3wfd3lz";

        public void Init()
		{
            // Starts each hole's "t4" and makes its m_n81 visible, while the hammer stays hidden
            // until a tap.
            m_n71.m_n77.GetTransition("t4").Play();
            m_n71.m_n79.GetTransition("t4").Play();
            m_n71.m_n80.GetTransition("t4").Play();

            m_n71.m_n77.m_n81.visible = true;
            m_n71.m_n79.m_n81.visible = true;
            m_n71.m_n80.m_n81.visible = true;
            m_n71.m_n75.visible = false;

            // Hiding m_n81 first allows only one tap per hole for each Init, and pausing that
            // hole's "t0" freezes its pop while the hammer animates.
            m_n71.m_n77.m_n81.onClick.Add(() => {

                m_n71.m_n77.m_n81.visible = false;
                m_n71.m_n77.GetTransition("t0").SetPaused(true);

                m_n71.m_n75.visible = true;
                m_n71.m_c1.selectedIndex = 0;
                m_n71.m_n75.GetTransitionAt(0).Play(() =>
                {
                    // The pop timer keeps running until this completion callback removes it, so
                    // PopRandomHole can still fire during the hammer animation.
                    PlayPos01(true);
                    Timers.inst.Remove(PopRandomHole);
                    win();
                });
            });
            m_n71.m_n79.m_n81.onClick.Add(() => {

                
                m_n71.m_n79.m_n81.visible = false; 
                m_n71.m_n79.GetTransition("t0").SetPaused(true);

                m_n71.m_n75.visible = true;
                m_n71.m_c1.selectedIndex = 1;
                m_n71.m_n75.GetTransitionAt(0).Play(() =>
                {
                    PlayPos02(true);
                    Timers.inst.Remove(PopRandomHole);
                    win();
                });
            });
            m_n71.m_n80.m_n81.onClick.Add(() => {

                m_n71.m_n80.m_n81.visible = false;
                m_n71.m_n80.GetTransition("t0").SetPaused(true);

                m_n71.m_n75.visible = true;
                m_n71.m_c1.selectedIndex = 2;
                m_n71.m_n75.GetTransitionAt(0).Play(() =>
                {
                    PlayPos03(true);
                    Timers.inst.Remove(PopRandomHole);
                    win();
                });
            });


            // A repeat count of 0 keeps PopRandomHole firing every 1.5 seconds until a hit removes
            // it.
            Timers.inst.Add(1.5f, 0, PopRandomHole);

            m_n89.onClick.Add(ShuangBeiLingQu);
            m_n90.onClick.Add(DanBeiLingQu);
        }
		/// <summary>
		/// Grants 30 coins with no video. Everything after AddCoin, including closing and disabling
		/// UI_UIMain's m_n10, waits for AddCoin's callback.
		/// </summary>
		void DanBeiLingQu(EventContext context)
		{
			UI_UIMain._inst.AddCoin(30, () => {
				// Runs whatever handlers are attached to m_btnClose, just as a tap would.
				m_btnClose.onClick.Call();
				// Stores the claim time; the main screen's tick unlocks the button an hour (3600
				// seconds) later.
				AppConfig.rabbitTime = AppConfig.unixtime;
				Prefs.rabbitTime = AppConfig.rabbitTime.ToString();
                soundController.instance.PlayingSound("getcoin");
                UI_noticePopComp.CreateInstance().showContent("恭喜获得30金币！");
                UI_UIMain._inst.m_n10.grayed = true;
                UI_UIMain._inst.m_n10.enabled = false;
            });
		}
		/// <summary>
		/// The same claim as DanBeiLingQu but for 60 coins, and AddCoin is reached only from the
		/// video callback of request_video.
		/// </summary>
		void ShuangBeiLingQu(EventContext context)
		{
            adController.instance.request_video(()=> {
                UI_UIMain._inst.AddCoin(60, () => {
                    m_btnClose.onClick.Call();
                    AppConfig.rabbitTime = AppConfig.unixtime;
                    Prefs.rabbitTime = AppConfig.rabbitTime.ToString();

                    soundController.instance.PlayingSound("getcoin");
                    UI_noticePopComp.CreateInstance().showContent("恭喜获得60金币！");
                    UI_UIMain._inst.m_n10.grayed = true;
                    UI_UIMain._inst.m_n10.enabled = false;
                });
            });
		}

        void win() {
            m_c1.selectedIndex = 1;
        }
        public void PopRandomHole(object param)
        {

            // Unity's integer Random.Range excludes the maximum, so number runs from 1 to 98. Of
            // these, 32 values give remainder 0, 33 give 1 and 33 give 2, so the first hole is
            // slightly less likely.
            int number = UnityEngine.Random.Range(1, 99);
            AppConfig.Log(number);
            // number is positive, so its remainder is 0, 1 or 2 and exactly one branch runs.
            if (number % 3 == 0)
            {
                PlayPos01(false);
            }
            else if (number % 3 == 1)
            {
                PlayPos02(false);
            }
            else if (number % 3 == 2)
            {
                PlayPos03(false);
            }

        }
        /// <summary>
        /// A miss plays the hole's "t0" pop, and a hit plays "t3".
        /// </summary>
        public void PlayPos01(bool hit) {
            if (!hit)
                m_n71.m_n77.GetTransition("t0").Play();
            else
                m_n71.m_n77.GetTransition("t3").Play();
        }
        public void PlayPos02(bool hit)
        {
            if (!hit)
                m_n71.m_n79.GetTransition("t0").Play();
            else
                m_n71.m_n79.GetTransition("t3").Play();
        }
        public void PlayPos03(bool hit)
        {
            if (!hit)
                m_n71.m_n80.GetTransition("t0").Play();
            else
                m_n71.m_n80.GetTransition("t3").Play();
        }

        public static UI_zhuayanshuComp CreateInstance()
        {
            return (UI_zhuayanshuComp)UIPackage.CreateObject("UIDoggame", "zhuayanshuComp");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // m_c1 is this panel's own controller, set to page 1 by win(), and is separate from
            // m_n71.m_c1, which selects the hammer position.
            m_c1 = GetControllerAt(0);
            m_n71 = (UI_yanshuComp)GetChildAt(0);
            m_btnClose = (UI_BtnClose)GetChildAt(1);
            m_n86 = (GTextField)GetChildAt(2);
            m_n87 = (GTextField)GetChildAt(3);
            m_n88 = (GMovieClip)GetChildAt(4);
            m_n89 = (UI_BtnDoubleGet)GetChildAt(5);
            m_n90 = (UI_BtnOneGet)GetChildAt(6);
            m_t0 = GetTransitionAt(0);
        }
	}
}
