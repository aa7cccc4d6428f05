/*
 * Binds a FairyGUI component with one controller, an image, a text field and one transition, all
 * cached after the base class builds them from XML.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_girlTipComp : GComponent
	{
		public Controller m_c1;
		public GImage m_n80;
		public GTextField m_n83;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrpjxld3n1";

		public UI_girlTipComp()
		{
		}

		public static UI_girlTipComp CreateInstance()
		{
			return (UI_girlTipComp)UIPackage.CreateObject("UIDoggame", "girlTipComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller 0 is read from the controller list, not from the children.
			m_c1 = GetControllerAt(0);
			m_n80 = (GImage)GetChildAt(0);
			m_n83 = (GTextField)GetChildAt(1);
			m_t0 = GetTransitionAt(0);
		}
	}
}
