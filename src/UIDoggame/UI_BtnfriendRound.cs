/*
 * Typed button for "BtnfriendRound" that caches its first controller, an image and a text field,
 * each fetched by child index after base XML parsing.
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
    public class UI_BtnfriendRound : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GTextField m_n1;
        public const string URL = "ui://nttwkbgrl5wnd3ng";

        public static UI_BtnfriendRound CreateInstance()
        {
            return (UI_BtnfriendRound)UIPackage.CreateObject("UIDoggame", "BtnfriendRound");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
            // Child 1 must be a text field; if the editor reorders the children, this cast throws.
            m_n1 = (GTextField)GetChildAt(1);
        }
    }
}
