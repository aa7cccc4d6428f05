/*
 * Binds a FairyGUI tip component of seven children: three images, two text fields, a UI_BtnQueDing
 * and a UI_BtnClose. Each is cached by index after the base class parses the XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_getXuShuiTipComp : GComponent
	{
		public GImage m_n4;
		public UI_BtnQueDing m_n3;
		public GTextField m_n6;
		public GImage m_n10;
		public GImage m_n9;
		public UI_BtnClose m_n8;
		public GTextField m_n11;

		public const string URL = "ui://nttwkbgrejdmd3mk";

		public UI_getXuShuiTipComp()
		{
		}

		public static UI_getXuShuiTipComp CreateInstance()
		{
			return (UI_getXuShuiTipComp)UIPackage.CreateObject("UIDoggame", "getXuShuiTipComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n4 = (GImage)GetChildAt(0);
			m_n3 = (UI_BtnQueDing)GetChildAt(1);
			m_n6 = (GTextField)GetChildAt(2);
			// Field numbers do not follow the index here: m_n10 is child 3 and m_n9 is child 4.
			m_n10 = (GImage)GetChildAt(3);
			m_n9 = (GImage)GetChildAt(4);
			m_n8 = (UI_BtnClose)GetChildAt(5);
			m_n11 = (GTextField)GetChildAt(6);
		}
	}
}
