/*
 * Wraps a FairyGUI button that has one image and one text field, and caches them with the first
 * controller after the base class parses the component.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_BtnXSCSpeed : GButton
	{
		public Controller m_button;
		public GImage m_n0;
		public GTextField m_n1;

		public const string URL = "ui://nttwkbgrtnoed3lj";

		public UI_BtnXSCSpeed()
		{
		}

		public static UI_BtnXSCSpeed CreateInstance()
		{
			return (UI_BtnXSCSpeed)UIPackage.CreateObject("UIDoggame", "BtnXSCSpeed");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n0 = (GImage)GetChildAt(0);
			// Child 1 must be a text field; any other type makes this cast throw.
			m_n1 = (GTextField)GetChildAt(1);
		}
	}
}
