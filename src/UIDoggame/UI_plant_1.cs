using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "plant_1". All six plant bindings share the same layout: controller m_c1 and
	/// images n57 to n60.
	/// </summary>
	public class UI_plant_1 : GComponent
	{
		public Controller m_c1;
		public GImage m_n57;
		public GImage m_n58;
		public GImage m_n59;
		public GImage m_n60;

		public const string URL = "ui://nttwkbgrtnoed3lk";

		public UI_plant_1()
		{
		}

		public static UI_plant_1 CreateInstance()
		{
			return (UI_plant_1)UIPackage.CreateObject("UIDoggame", "plant_1");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 is separate from the image indices 0 to 3 that follow.
			m_c1 = GetControllerAt(0);
			m_n57 = (GImage)GetChildAt(0);
			m_n58 = (GImage)GetChildAt(1);
			m_n59 = (GImage)GetChildAt(2);
			m_n60 = (GImage)GetChildAt(3);
		}
	}
}
