/*
 * Typed button for "BtnRabbit" that binds a controller, an image and a text field by index after
 * the XML is parsed.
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
    public class UI_BtnRabbit : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GTextField m_n2;
        public const string URL = "ui://nttwkbgrhqx4d3bw";

        public static UI_BtnRabbit CreateInstance()
        {
            return (UI_BtnRabbit)UIPackage.CreateObject("UIDoggame", "BtnRabbit");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
            // The text field is child 1 even though the field is named m_n2, because binding
            // follows index, not name.
            m_n2 = (GTextField)GetChildAt(1);
        }
    }
}
