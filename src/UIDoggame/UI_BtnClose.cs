/*
 * Typed FairyGUI button for the "BtnClose" item of the UIDoggame package. Once the item's XML is
 * loaded, it binds the item's first controller and its two image children to public fields.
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
    public class UI_BtnClose : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GImage m_n1;
        public const string URL = "ui://nttwkbgrhqx4d3cb";

        public static UI_BtnClose CreateInstance()
        {
            return (UI_BtnClose)UIPackage.CreateObject("UIDoggame", "BtnClose");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            // Children are bound by index, so these casts throw if the two images are reordered in
            // the editor.
            m_n0 = (GImage)GetChildAt(0);
            m_n1 = (GImage)GetChildAt(1);
        }
    }
}
