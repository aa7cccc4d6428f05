/*
 * Typed button for "BtnOnline" with a controller, an image, a movie clip and two text fields. Each
 * part is bound by its child index when the package builds the object.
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
    public class UI_BtnOnline : GButton
    {
        public Controller m_button;
        public GImage m_n0;
        public GMovieClip m_n1;
        public GTextField m_n2;
        public GTextField m_n3;
        public const string URL = "ui://nttwkbgrx3wfd3lw";

        public static UI_BtnOnline CreateInstance()
        {
            return (UI_BtnOnline)UIPackage.CreateObject("UIDoggame", "BtnOnline");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
            m_button = GetControllerAt(0);
            m_n0 = (GImage)GetChildAt(0);
            // Children 1 to 3 must be a movie clip and two text fields, in that order; any
            // mismatch throws InvalidCastException.
            m_n1 = (GMovieClip)GetChildAt(1);
            m_n2 = (GTextField)GetChildAt(2);
            m_n3 = (GTextField)GetChildAt(3);
        }
    }
}
