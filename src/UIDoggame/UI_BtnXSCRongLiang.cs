/*
 * Wraps a FairyGUI button from the UIDoggame package. It caches the first controller and the three
 * children by display-list index once the base class has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_BtnXSCRongLiang : GButton
	{
		public Controller m_button;
		public GImage m_n0;
		public GImage m_n1;
		public GTextField m_n2;

		public const string URL = "ui://nttwkbgrtnoed3lh";

		public UI_BtnXSCRongLiang()
		{
		}

		public static UI_BtnXSCRongLiang CreateInstance()
		{
			return (UI_BtnXSCRongLiang)UIPackage.CreateObject("UIDoggame", "BtnXSCRongLiang");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			// The indices follow the editor's child order, so reordering the children there breaks
			// these casts.
			m_n0 = (GImage)GetChildAt(0);
			m_n1 = (GImage)GetChildAt(1);
			m_n2 = (GTextField)GetChildAt(2);
		}
	}
}
