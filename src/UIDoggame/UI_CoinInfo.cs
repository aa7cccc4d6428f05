/*
 * Binds a FairyGUI component with two images, two text fields and one transition. They are cached
 * after the base class parses the XML, so callers need no lookups.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_CoinInfo : GComponent
	{
		public GImage m_n6;
		public GImage m_n5;
		public GTextField m_n26;
		public GTextField m_n27;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrhqx4d3c3";

		public UI_CoinInfo()
		{
		}

		public static UI_CoinInfo CreateInstance()
		{
			return (UI_CoinInfo)UIPackage.CreateObject("UIDoggame", "CoinInfo");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n6 = (GImage)GetChildAt(0);
			m_n5 = (GImage)GetChildAt(1);
			m_n26 = (GTextField)GetChildAt(2);
			m_n27 = (GTextField)GetChildAt(3);
			// Transitions have their own index list, separate from the children, so index 0 here
			// is the first transition.
			m_t0 = GetTransitionAt(0);
		}
	}
}
