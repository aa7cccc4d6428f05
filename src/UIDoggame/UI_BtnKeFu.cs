/*
 * Typed GButton for the "BtnKeFu" item that exposes its first controller and first child image
 * once the package has built it.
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
    public class UI_BtnKeFu : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public const string URL = "ui://nttwkbgrhqx4d3bu";

        public static UI_BtnKeFu CreateInstance()
        {
            // Each call returns a new object, and the cast needs the item to be mapped to this
            // class.
            return (UI_BtnKeFu)UIPackage.CreateObject("UIDoggame", "BtnKeFu");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
        }
    }
}
