/*
 * Binds a FairyGUI effect component of nine images and one transition. Field numbers run from
 * m_n69 down to m_n61 while the indices climb from 0 to 8, so a field's number counts down as its
 * child index goes up.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_effectSmoke : GComponent
	{
		public GImage m_n69;
		public GImage m_n68;
		public GImage m_n67;
		public GImage m_n66;
		public GImage m_n65;
		public GImage m_n64;
		public GImage m_n63;
		public GImage m_n62;
		public GImage m_n61;
		public Transition m_t2;

		public const string URL = "ui://nttwkbgrjvgwd3mr";

		public UI_effectSmoke()
		{
		}

		public static UI_effectSmoke CreateInstance()
		{
			return (UI_effectSmoke)UIPackage.CreateObject("UIDoggame", "effectSmoke");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n69 = (GImage)GetChildAt(0);
			m_n68 = (GImage)GetChildAt(1);
			m_n67 = (GImage)GetChildAt(2);
			m_n66 = (GImage)GetChildAt(3);
			m_n65 = (GImage)GetChildAt(4);
			m_n64 = (GImage)GetChildAt(5);
			m_n63 = (GImage)GetChildAt(6);
			m_n62 = (GImage)GetChildAt(7);
			m_n61 = (GImage)GetChildAt(8);
			// The only cached transition, first in the transition list.
			m_t2 = GetTransitionAt(0);
		}
	}
}
