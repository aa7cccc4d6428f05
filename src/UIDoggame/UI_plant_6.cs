using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "plant_6", same layout as plant_1 to plant_5, with its own URL.
	/// </summary>
	public class UI_plant_6 : GComponent
	{
		public Controller m_c1;
		public GImage m_n57;
		public GImage m_n58;
		public GImage m_n59;
		public GImage m_n60;

		public const string URL = "ui://nttwkbgrnt4cd3n8";

		public UI_plant_6()
		{
		}

		public static UI_plant_6 CreateInstance()
		{
			return (UI_plant_6)UIPackage.CreateObject("UIDoggame", "plant_6");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_n57 = (GImage)GetChildAt(0);
			m_n58 = (GImage)GetChildAt(1);
			m_n59 = (GImage)GetChildAt(2);
			m_n60 = (GImage)GetChildAt(3);
		}
	}
}
