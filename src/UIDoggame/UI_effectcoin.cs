/*
 * Binds a FairyGUI effect component made of sixteen images and one transition, caching each after
 * the base class parses the XML. Field numbers descend while child indices ascend: m_n85 is child
 * 0 and m_n70 is child 15, so a field's index is 85 minus its number.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_effectcoin : GComponent
	{
		public GImage m_n85;
		public GImage m_n84;
		public GImage m_n83;
		public GImage m_n82;
		public GImage m_n81;
		public GImage m_n80;
		public GImage m_n79;
		public GImage m_n78;
		public GImage m_n77;
		public GImage m_n76;
		public GImage m_n75;
		public GImage m_n74;
		public GImage m_n73;
		public GImage m_n72;
		public GImage m_n71;
		public GImage m_n70;
		public Transition m_t1;

		public const string URL = "ui://nttwkbgrjvgwd3ms";

		public UI_effectcoin()
		{
		}

		public static UI_effectcoin CreateInstance()
		{
			return (UI_effectcoin)UIPackage.CreateObject("UIDoggame", "effectcoin");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n85 = (GImage)GetChildAt(0);
			m_n84 = (GImage)GetChildAt(1);
			m_n83 = (GImage)GetChildAt(2);
			m_n82 = (GImage)GetChildAt(3);
			m_n81 = (GImage)GetChildAt(4);
			m_n80 = (GImage)GetChildAt(5);
			m_n79 = (GImage)GetChildAt(6);
			m_n78 = (GImage)GetChildAt(7);
			m_n77 = (GImage)GetChildAt(8);
			m_n76 = (GImage)GetChildAt(9);
			m_n75 = (GImage)GetChildAt(10);
			m_n74 = (GImage)GetChildAt(11);
			m_n73 = (GImage)GetChildAt(12);
			m_n72 = (GImage)GetChildAt(13);
			m_n71 = (GImage)GetChildAt(14);
			// The layout must keep all sixteen images in this order for these lookups to match.
			m_n70 = (GImage)GetChildAt(15);
			m_t1 = GetTransitionAt(0);
		}
	}
}
