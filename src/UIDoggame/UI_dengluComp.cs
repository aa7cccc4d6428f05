/*
 * Binds a FairyGUI component holding an image, three nested buttons (UI_BtnDoubleGet,
 * UI_BtnQueDing, UI_BtnClose) and a group, each cached by child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_dengluComp : GComponent
	{
		public GImage m_n1;
		public UI_BtnDoubleGet m_n6;
		public UI_BtnQueDing m_n3;
		public UI_BtnClose m_n5;
		public GGroup m_denglu;

		public const string URL = "ui://nttwkbgreqwqd3m4";

		public UI_dengluComp()
		{
		}

		public static UI_dengluComp CreateInstance()
		{
			return (UI_dengluComp)UIPackage.CreateObject("UIDoggame", "dengluComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n1 = (GImage)GetChildAt(0);
			m_n6 = (UI_BtnDoubleGet)GetChildAt(1);
			m_n3 = (UI_BtnQueDing)GetChildAt(2);
			m_n5 = (UI_BtnClose)GetChildAt(3);
			// The group counts as a child in the display list, so it takes index 4 after the four
			// other children.
			m_denglu = (GGroup)GetChildAt(4);
		}
	}
}
