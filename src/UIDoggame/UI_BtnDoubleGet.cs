/*
 * Typed FairyGUI button for the UIDoggame item "BtnDoubleGet". The package calls ConstructFromXML
 * while building the object, which fills the controller and image fields.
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
    public class UI_BtnDoubleGet : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public const string URL = "ui://nttwkbgrx3wfd3lt";

        public static UI_BtnDoubleGet CreateInstance()
        {
            // The cast works only when the package is set to build this class for the item.
            return (UI_BtnDoubleGet)UIPackage.CreateObject("UIDoggame", "BtnDoubleGet");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
        }
    }
}
