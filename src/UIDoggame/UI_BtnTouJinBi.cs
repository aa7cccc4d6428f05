/*
 * Typed button for "BtnTouJinBi" with two controllers, ten children of mixed kinds and two
 * transitions. The children include a nested UI_tiphandComp, and every part is bound by index once
 * the base class has parsed the item's XML.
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
    public class UI_BtnTouJinBi : GButton
    {
        public Controller m_button;
        public Controller m_c1;
        public GImage m_n1;
        public GImage m_n5;
        public GImage m_n10;
        public GImage m_n3;
        public GImage m_n9;
        public GTextField m_n8;
        public GImage m_n0;
        public GTextField m_n4;
        public GImage m_n6;
        public UI_tiphandComp m_n11;
        public Transition m_t0;
        public Transition m_t1;
        public const string URL = "ui://nttwkbgrhqx4d3by";

        public static UI_BtnTouJinBi CreateInstance()
        {
            return (UI_BtnTouJinBi)UIPackage.CreateObject("UIDoggame", "BtnTouJinBi");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_c1 = GetControllerAt(1);
            // Field numbers do not follow child order here: m_n1 is child 0, m_n5 is child 1,
            // m_n10 is child 2 and so on. A field's name therefore says nothing about its index.
            m_n1 = (GImage)GetChildAt(0);
            m_n5 = (GImage)GetChildAt(1);
            m_n10 = (GImage)GetChildAt(2);
            m_n3 = (GImage)GetChildAt(3);
            m_n9 = (GImage)GetChildAt(4);
            m_n8 = (GTextField)GetChildAt(5);
            m_n0 = (GImage)GetChildAt(6);
            m_n4 = (GTextField)GetChildAt(7);
            m_n6 = (GImage)GetChildAt(8);
            // The package must build child 9 as UI_tiphandComp, so that item must be mapped to
            // that class or the cast throws.
            m_n11 = (UI_tiphandComp)GetChildAt(9);
            m_t0 = GetTransitionAt(0);
            m_t1 = GetTransitionAt(1);
        }
	}
}
