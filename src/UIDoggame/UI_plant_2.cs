/*
 * Binds the plant_2 item of the UIDoggame package: one controller and four images, cached after
 * the base class builds them, in the same layout as UI_plant_1.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_plant_2 : GComponent
	{
		public Controller m_c1;
		public GImage m_n57;
		public GImage m_n58;
		public GImage m_n59;
		public GImage m_n60;

		public const string URL = "ui://nttwkbgrjl2dd3mn";

		public UI_plant_2()
		{
		}

		public static UI_plant_2 CreateInstance()
		{
			return (UI_plant_2)UIPackage.CreateObject("UIDoggame", "plant_2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			// The image numbers run 57 to 60 against indices 0 to 3, so each index is the number
			// minus 57.
			m_n57 = (GImage)GetChildAt(0);
			m_n58 = (GImage)GetChildAt(1);
			m_n59 = (GImage)GetChildAt(2);
			m_n60 = (GImage)GetChildAt(3);
		}
	}
}
