/*
 * Binds the plant_4 item: a controller and four images, cached by index once base.ConstructFromXML
 * has built them.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_plant_4 : GComponent
	{
		public Controller m_c1;
		public GImage m_n57;
		public GImage m_n58;
		public GImage m_n59;
		public GImage m_n60;

		public const string URL = "ui://nttwkbgrvsc1d3n5";

		public UI_plant_4()
		{
		}

		public static UI_plant_4 CreateInstance()
		{
			return (UI_plant_4)UIPackage.CreateObject("UIDoggame", "plant_4");
		}

		public override void ConstructFromXML(XML xml)
		{
			// Runs before the lookups; without it the children and the controller would not exist
			// yet.
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_n57 = (GImage)GetChildAt(0);
			m_n58 = (GImage)GetChildAt(1);
			m_n59 = (GImage)GetChildAt(2);
			m_n60 = (GImage)GetChildAt(3);
		}
	}
}
