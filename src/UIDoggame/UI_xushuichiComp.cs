/*
 * Drives a pool panel. Init shows Prefs.Contain, wires the close, collect and speed-up buttons,
 * and reads api/readpool before configSpeed picks the controller page. Every readpool and savepool
 * reply overwrites the same four fields of AppConfig.gamedata.pool. TimedOneSecond counts that
 * time down once per second after startToTime registers it, and the close button removes it. The
 * buttons do nothing until Init adds their handlers.
 */
using FairyGUI;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Networking;
using System.Timers;
using Newtonsoft.Json;
using DG.Tweening;
using UnityEngine.SceneManagement;


namespace UIDoggame
{
    public partial class UI_xushuichiComp : GComponent
    {
        public Controller m_c1;
        public GImage m_n12;
        public UI_BtnClose m_btnClose;
        public UI_BtnXSCRongLiang m_n52;
        public GTextField m_n53;
        public GTextField m_n54;
        public UI_BtnXSCCunDaoShuiHu m_n55;
        public GTextField m_n56;
        public UI_BtnXSCSpeed m_n57;
        public GTextField m_n58;
        public GImage m_n59;
        public GTextField m_n60;
        public GGroup m_xushuichi;
        public const string URL = "ui://nttwkbgrx3wfd3m3";

        /// <summary>
        /// With a repeat count of 0, Timers keeps calling TimedOneSecond every second until it is
        /// removed. Init does not call this method, so the countdown starts only when a caller
        /// does.
        /// </summary>
        public void startToTime()
        {
            Timers.inst.Add(1f, 0, TimedOneSecond);
        }
        public void Init()
        {
            m_n60.text = "...";
            m_n52.m_n2.text = string.Format("{0}", Prefs.Contain);
            // Without the Remove, the timer would keep decrementing pool.time and writing to this
            // panel after it closes.
            m_btnClose.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                UI_UIMain._inst.BackToMain();
                Timers.inst.Remove(TimedOneSecond);
            });
            // configSpeed runs only after the reply has filled pool.time, so the page choice uses
            // fresh data.
            ReadPool(()=> {
                configSpeed();
            });
            m_n55.onClick.Add(() =>
            {
                // int.Parse throws if Prefs.Contain is not numeric. A zero amount shows a notice
                // and sends nothing.
                int containValue = int.Parse(Prefs.Contain);
                if (containValue == 0)
                {
                    UI_noticePopComp.CreateInstance().showContent("蓄水池内没有水");
                    return;
                }
                // Prefs.Contain and its label are reset to 0 only inside the completion callback
                // passed to AddKettle.
                UI_UIMain._inst.AddKettle(containValue, () =>
                {
                    UI_noticePopComp.CreateInstance().showContent("蓄水池里的水已经拿到了，快去浇水果吧！");
                    soundController.instance.PlayingSound("getwater");
                    Prefs.Contain = "0";
                    m_n52.m_n2.text  ="0";
                });
            });
            m_n57.onClick.Add(() =>
            {
                // The button is disabled for three seconds (a repeat count of 1 fires once), so
                // taps within that window are ignored.
                m_n57.enabled = false;
                Timers.inst.Add(3, 1, (sender) => { m_n57.enabled = true; });

                // AddSpeed is sent only from the video callback. Afterwards, configSpeed re-reads
                // the pool.time that the reply just stored.
                adController.instance.request_video(() =>
                {
                    AddSpeed(() =>
                    {
                        UI_noticePopComp.CreateInstance().showContent("加速成功!持续时间4小时");
                        configSpeed();
                        soundController.instance.PlayingSound("Cure");
                    });
                });
            });
        }


        /// <summary>
        /// Counts pool.time down by one per call. For example, a time of 3725 becomes 3724 and
        /// shows 01:02:04. At 1 it drops to 0, is clamped there, and m_c1 returns to page 0 after a
        /// 0.016 s DOTween delay; this repeats on every later tick while the time stays at 0.
        /// </summary>
        private void TimedOneSecond(object param)
        {
            AppConfig.gamedata.pool.time--;
            if (AppConfig.gamedata.pool.time <= 0)
            {
                AppConfig.gamedata.pool.time = 0;
                DOTween.Sequence().AppendInterval(0.016f).AppendCallback(delegate ()
                {
                    m_c1.selectedIndex = 0;
                }).Play();
            }
            else
            {
                TimeSpan timespan = new TimeSpan(0, 0, Convert.ToInt32(AppConfig.gamedata.pool.time));
                m_n60.text = string.Format("剩余时间:{0}", timespan.ToString(@"hh\:mm\:ss"));
            }
            m_n52.m_n2.text  = string.Format("{0}", Prefs.Contain);
        }

        /// <summary>
        /// Selects page 1 only when time remains. At time 0 it leaves m_c1 unchanged; the reset to
        /// page 0 happens in TimedOneSecond.
        /// </summary>
        private void configSpeed()
        {
            if (AppConfig.gamedata.pool.time > 0)
            {
                m_c1.selectedIndex = 1;
            }
            m_n52.m_n2.text  = Prefs.Contain.ToString();

        }
        /// <summary>
        /// Posts only the session key to api/readpool. It copies kettle, contain, speed and time
        /// from the converted reply into the shared pool state, and only then calls back.
        /// </summary>
        private void ReadPool(System.Action callback)
        {
            Dictionary<string, object> reqparms = new Dictionary<string, object>();
            reqparms.Add("sessionkey", Prefs.sessionkey);
            requestData("api/readpool", JsonConvert.SerializeObject(reqparms), (JObject obj) => {
                Pool pool = UI_UIMain._inst.convertType<Pool>(obj);

                AppConfig.gamedata.pool.kettle = pool.kettle;
                AppConfig.gamedata.pool.contain = pool.contain;
                AppConfig.gamedata.pool.speed = pool.speed;
                AppConfig.gamedata.pool.time = pool.time;
                callback();
            });
        }

        /// <summary>
        /// Sends speed 20 to api/savepool, and the reply replaces the shared pool fields just as in
        /// ReadPool.
        /// </summary>
        public void InitSpeed(System.Action callback)
        {
            Dictionary<string, object> reqparms = new Dictionary<string, object>();
            reqparms.Add("sessionkey", Prefs.sessionkey);
            reqparms.Add("speed", 20);
            requestData("api/savepool", JsonConvert.SerializeObject(reqparms), (JObject obj) => {
                Pool pool = UI_UIMain._inst.convertType<Pool>(obj);

                AppConfig.gamedata.pool.kettle = pool.kettle;
                AppConfig.gamedata.pool.contain = pool.contain;
                AppConfig.gamedata.pool.speed = pool.speed;
                AppConfig.gamedata.pool.time = pool.time;
                callback();
            });
        }


        /// <summary>
        /// The same request as InitSpeed, but with speed 40; the speed-up button calls it after a
        /// video.
        /// </summary>
        public void AddSpeed(System.Action callback)
        {
            Dictionary<string, object> reqparms = new Dictionary<string, object>();
            reqparms.Add("sessionkey", Prefs.sessionkey);
            reqparms.Add("speed", 40);
            requestData("api/savepool", JsonConvert.SerializeObject(reqparms), (JObject obj) => {
                Pool pool = UI_UIMain._inst.convertType<Pool>(obj);

                AppConfig.gamedata.pool.kettle = pool.kettle;
                AppConfig.gamedata.pool.contain = pool.contain;
                AppConfig.gamedata.pool.speed = pool.speed;
                AppConfig.gamedata.pool.time = pool.time;
                callback();
            });
        }
        /// <summary>
        /// 浇水
        /// </summary>
        /// <param name="value">浇的水量</param>
        public void SavePool(int value, System.Action callback)
        {
            Dictionary<string, object> reqparms = new Dictionary<string, object>();
            reqparms.Add("sessionkey", Prefs.sessionkey);
            // The amount is sent as a signed delta string, so a value of 5 becomes "+5".
            reqparms.Add("containchanged", string.Format("+{0}", value));
            requestData("api/savepool", JsonConvert.SerializeObject(reqparms), (JObject obj) => {
                Pool pool = UI_UIMain._inst.convertType<Pool>(obj);

                AppConfig.gamedata.pool.kettle = pool.kettle;
                AppConfig.gamedata.pool.contain = pool.contain;
                AppConfig.gamedata.pool.speed = pool.speed;
                AppConfig.gamedata.pool.time = pool.time;
                callback();
            });
        }

        public static UI_xushuichiComp CreateInstance()
        {
            return (UI_xushuichiComp)UIPackage.CreateObject("UIDoggame", "xushuichiComp");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            // Bound by index: m_c1 is controller 0, whose pages 0 and 1 are switched by
            // configSpeed and TimedOneSecond. The amount and countdown labels sit under children 2
            // and 10.
            m_c1 = GetControllerAt(0);
            m_n12 = (GImage)GetChildAt(0);
            m_btnClose = (UI_BtnClose)GetChildAt(1);
            m_n52 = (UI_BtnXSCRongLiang)GetChildAt(2);
            m_n53 = (GTextField)GetChildAt(3);
            m_n54 = (GTextField)GetChildAt(4);
            m_n55 = (UI_BtnXSCCunDaoShuiHu)GetChildAt(5);
            m_n56 = (GTextField)GetChildAt(6);
            m_n57 = (UI_BtnXSCSpeed)GetChildAt(7);
            m_n58 = (GTextField)GetChildAt(8);
            m_n59 = (GImage)GetChildAt(9);
            m_n60 = (GTextField)GetChildAt(10);
            m_xushuichi = (GGroup)GetChildAt(11);
        }
    }
}
