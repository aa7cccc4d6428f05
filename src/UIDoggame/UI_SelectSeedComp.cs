using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "SelectSeedComp": one seed side of selectComp. Controller m_c1 is 0 for a
	/// low-grade seed and 1 for a high-grade one.
	/// </summary>
	public class UI_SelectSeedComp : GComponent
	{
		public Controller m_c1;
		public UI_BtnSelectSeed m_n75;
		public UI_APlantComp m_n76;
		public GTextField m_n80;

		public const string URL = "ui://nttwkbgreqwqd3m6";

		public UI_SelectSeedComp()
		{
		}

		public static UI_SelectSeedComp CreateInstance()
		{
			return (UI_SelectSeedComp)UIPackage.CreateObject("UIDoggame", "SelectSeedComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_n75 = (UI_BtnSelectSeed)GetChildAt(0);
			m_n76 = (UI_APlantComp)GetChildAt(1);
			m_n80 = (GTextField)GetChildAt(2);
		}
	}
}
