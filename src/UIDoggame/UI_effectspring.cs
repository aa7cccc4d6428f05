/*
 * Binds a FairyGUI effect component of eight images and one transition. Unlike in UI_effectSmoke
 * and UI_effectcoin, field numbers rise with the child index: m_n86 is child 0 and m_n93 is child
 * 7, so the index equals the number minus 86.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_effectspring : GComponent
	{
		public GImage m_n86;
		public GImage m_n87;
		public GImage m_n88;
		public GImage m_n89;
		public GImage m_n90;
		public GImage m_n91;
		public GImage m_n92;
		public GImage m_n93;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrjvgwd3mt";

		public UI_effectspring()
		{
		}

		public static UI_effectspring CreateInstance()
		{
			return (UI_effectspring)UIPackage.CreateObject("UIDoggame", "effectspring");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n86 = (GImage)GetChildAt(0);
			m_n87 = (GImage)GetChildAt(1);
			m_n88 = (GImage)GetChildAt(2);
			m_n89 = (GImage)GetChildAt(3);
			m_n90 = (GImage)GetChildAt(4);
			m_n91 = (GImage)GetChildAt(5);
			m_n92 = (GImage)GetChildAt(6);
			m_n93 = (GImage)GetChildAt(7);
			m_t0 = GetTransitionAt(0);
		}
	}
}
