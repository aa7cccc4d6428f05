/*
 * Groups three UI_yanshuNoCoinComp children and a UI_woodHamerComp, all bound by index.
 * UI_zhuayanshuComp drives them: it plays the children's transitions, shows or hides m_n75, and
 * sets m_c1 to the tapped child's index 0, 1 or 2.
 */
using FairyGUI;
using Newtonsoft.Json.Linq;

using UnityEngine;
using UnityEngine.Networking;
using System.Timers;
using Newtonsoft.Json;
using UnityEngine.SceneManagement;

namespace UIDoggame
{
    public class UI_yanshuComp : GComponent
    {
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_n71;
        public UI_yanshuNoCoinComp m_n77;
        public UI_yanshuNoCoinComp m_n79;
        public UI_yanshuNoCoinComp m_n80;
        public UI_woodHamerComp m_n75;
        public GGroup m_n81;
        public GImage m_n72;
        public GImage m_n73;
        public GImage m_n74;
        public const string URL = "ui://nttwkbgrtnoed3lo";

        /// <summary>
        /// Does nothing; the setup of these parts is done from UI_zhuayanshuComp.Init.
        /// </summary>
        public void Init()
        {
        }

        public static UI_yanshuComp CreateInstance()
        {
            return (UI_yanshuComp)UIPackage.CreateObject("UIDoggame", "yanshuComp");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_c1 = GetControllerAt(0);
            m_c2 = GetControllerAt(1);
            m_n71 = (GImage)GetChildAt(0);
            // Children 1 to 3 share a type and differ only by index. UI_zhuayanshuComp pairs them
            // with m_c1 pages 0, 1 and 2, in that order.
            m_n77 = (UI_yanshuNoCoinComp)GetChildAt(1);
            m_n79 = (UI_yanshuNoCoinComp)GetChildAt(2);
            m_n80 = (UI_yanshuNoCoinComp)GetChildAt(3);
            m_n75 = (UI_woodHamerComp)GetChildAt(4);
            m_n81 = (GGroup)GetChildAt(5);
            m_n72 = (GImage)GetChildAt(6);
            m_n73 = (GImage)GetChildAt(7);
            m_n74 = (GImage)GetChildAt(8);
        }
    }
}
