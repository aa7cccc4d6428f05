/*
 * Binds a FairyGUI effect component of eight images and one transition. Field numbers skip 54, so
 * from m_n55 onward the child index is the number minus 52: m_n55 is child 3 and m_n59 is child 7.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_kettlejiaoshui : GComponent
	{
		public GImage m_n51;
		public GImage m_n52;
		public GImage m_n53;
		public GImage m_n55;
		public GImage m_n56;
		public GImage m_n57;
		public GImage m_n58;
		public GImage m_n59;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrjvgwd3mp";

		public UI_kettlejiaoshui()
		{
		}

		public static UI_kettlejiaoshui CreateInstance()
		{
			return (UI_kettlejiaoshui)UIPackage.CreateObject("UIDoggame", "kettlejiaoshui");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n51 = (GImage)GetChildAt(0);
			m_n52 = (GImage)GetChildAt(1);
			m_n53 = (GImage)GetChildAt(2);
			m_n55 = (GImage)GetChildAt(3);
			m_n56 = (GImage)GetChildAt(4);
			m_n57 = (GImage)GetChildAt(5);
			m_n58 = (GImage)GetChildAt(6);
			m_n59 = (GImage)GetChildAt(7);
			// The single transition, at index 0 in the transition list.
			m_t0 = GetTransitionAt(0);
		}
	}
}
