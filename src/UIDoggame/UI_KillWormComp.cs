/*
 * Binds a FairyGUI component with two images, a text field, a nested UI_tiphandComp and a graph,
 * and fetches all five children by index once the base XML is parsed.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_KillWormComp : GComponent
	{
		public GImage m_n27;
		public GTextField m_n28;
		public GImage m_n29;
		public UI_tiphandComp m_n32;
		public GGraph m_nClickArea;

		public const string URL = "ui://nttwkbgrhqx4d3c4";

		public UI_KillWormComp()
		{
		}

		public static UI_KillWormComp CreateInstance()
		{
			return (UI_KillWormComp)UIPackage.CreateObject("UIDoggame", "KillWormComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n27 = (GImage)GetChildAt(0);
			m_n28 = (GTextField)GetChildAt(1);
			m_n29 = (GImage)GetChildAt(2);
			m_n32 = (UI_tiphandComp)GetChildAt(3);
			// At index 4 the graph is the last child, so it sits above the others in display
			// order.
			m_nClickArea = (GGraph)GetChildAt(4);
		}
	}
}
