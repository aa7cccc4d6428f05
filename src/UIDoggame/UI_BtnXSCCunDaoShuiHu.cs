/*
 * Binds a FairyGUI button from the UIDoggame package to typed fields. Once built, callers reach
 * its controller, two images and text field directly instead of looking them up.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_BtnXSCCunDaoShuiHu : GButton
	{
		public Controller m_button;
		public GImage m_n0;
		public GImage m_n1;
		public GTextField m_n2;

		public const string URL = "ui://nttwkbgrtnoed3li";

		public UI_BtnXSCCunDaoShuiHu()
		{
		}

		public static UI_BtnXSCCunDaoShuiHu CreateInstance()
		{
			return (UI_BtnXSCCunDaoShuiHu)UIPackage.CreateObject("UIDoggame", "BtnXSCCunDaoShuiHu");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Must run first, because it builds the children and controllers that the index
			// lookups below read.
			base.ConstructFromXML(xml);

			m_button = GetControllerAt(0);
			m_n0 = (GImage)GetChildAt(0);
			m_n1 = (GImage)GetChildAt(1);
			m_n2 = (GTextField)GetChildAt(2);
		}
	}
}
