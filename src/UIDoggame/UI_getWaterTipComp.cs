/*
 * Binds a FairyGUI tip component with two controllers, ten children and one transition.
 * Controllers, children and transitions are looked up in three separate index lists, so m_c2 is
 * controller 1 while child 1 is the UI_BtnQueDing. The fields are not in numeric order: m_n30 sits
 * at index 2, between m_n22 and m_n23.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_getWaterTipComp : GComponent
	{
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n21;
		public UI_BtnQueDing m_n22;
		public GImage m_n30;
		public GTextField m_n23;
		public GImage m_n25;
		public UI_BtnClose m_n26;
		public GTextField m_n27;
		public UI_BtnDoubleGet m_n28;
		public GImage m_n31;
		public GImage m_n32;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrejdmd3mi";

		public UI_getWaterTipComp()
		{
		}

		public static UI_getWaterTipComp CreateInstance()
		{
			return (UI_getWaterTipComp)UIPackage.CreateObject("UIDoggame", "getWaterTipComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_c2 = GetControllerAt(1);
			m_n21 = (GImage)GetChildAt(0);
			m_n22 = (UI_BtnQueDing)GetChildAt(1);
			m_n30 = (GImage)GetChildAt(2);
			m_n23 = (GTextField)GetChildAt(3);
			m_n25 = (GImage)GetChildAt(4);
			m_n26 = (UI_BtnClose)GetChildAt(5);
			m_n27 = (GTextField)GetChildAt(6);
			// The UI_BtnDoubleGet is child 7, between the text field at 6 and the two trailing
			// images.
			m_n28 = (UI_BtnDoubleGet)GetChildAt(7);
			m_n31 = (GImage)GetChildAt(8);
			m_n32 = (GImage)GetChildAt(9);
			m_t0 = GetTransitionAt(0);
		}
	}
}
