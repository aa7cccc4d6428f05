/*
 * Binds a FairyGUI tip component with an image, a text field, a UI_BtnClose and a UI_BtnQueDing.
 * Each is cached by child index after the base class builds them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_getNoticeTipComp : GComponent
	{
		public GImage m_n5;
		public GTextField m_n15;
		public UI_BtnClose m_n12;
		public UI_BtnQueDing m_n13;

		public const string URL = "ui://nttwkbgrejdmd3mj";

		public UI_getNoticeTipComp()
		{
		}

		public static UI_getNoticeTipComp CreateInstance()
		{
			return (UI_getNoticeTipComp)UIPackage.CreateObject("UIDoggame", "getNoticeTipComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n5 = (GImage)GetChildAt(0);
			m_n15 = (GTextField)GetChildAt(1);
			// Indices 2 and 3 must keep these two button types in this order.
			m_n12 = (UI_BtnClose)GetChildAt(2);
			m_n13 = (UI_BtnQueDing)GetChildAt(3);
		}
	}
}
