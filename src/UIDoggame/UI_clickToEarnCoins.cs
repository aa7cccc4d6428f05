/*
 * Binds a FairyGUI component of two images, two text fields and a graph. Each is cached by its
 * child index right after the base class builds the children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_clickToEarnCoins : GComponent
	{
		public GImage m_n94;
		public GImage m_n95;
		public GTextField m_n96;
		public GTextField m_n97;
		public GGraph m_nClickArea;

		public const string URL = "ui://nttwkbgrjvgwd3mw";

		public UI_clickToEarnCoins()
		{
		}

		public static UI_clickToEarnCoins CreateInstance()
		{
			return (UI_clickToEarnCoins)UIPackage.CreateObject("UIDoggame", "clickToEarnCoins");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n94 = (GImage)GetChildAt(0);
			m_n95 = (GImage)GetChildAt(1);
			m_n96 = (GTextField)GetChildAt(2);
			m_n97 = (GTextField)GetChildAt(3);
			// Child 4 is a graph, the topmost child in display order.
			m_nClickArea = (GGraph)GetChildAt(4);
		}
	}
}
