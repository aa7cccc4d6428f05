/*
 * Typed button for "BtnTiXian" that caches transition 0 as well as controller 0 and image 0, so
 * callers can play the transition without a lookup.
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
    public class UI_BtnTiXian : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public Transition m_t0;
        public const string URL = "ui://nttwkbgrhqx4d3bv";

        public static UI_BtnTiXian CreateInstance()
        {
            return (UI_BtnTiXian)UIPackage.CreateObject("UIDoggame", "BtnTiXian");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
            // Transitions are indexed separately from children, so this is the first transition
            // defined on the item.
            m_t0 = GetTransitionAt(0);
        }
    }
}
