using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "yanshuNoCoinComp", one hole of the whack-a-mole board. The screen plays its
	/// transitions by name: t0 pops the mole up, t3 is the hit and t4 the opening.
	/// </summary>
	public class UI_yanshuNoCoinComp : GComponent
	{
		public GGraph m_n81;

		public const string URL = "ui://nttwkbgrtnoed3lr";

		public UI_yanshuNoCoinComp()
		{
		}

		public static UI_yanshuNoCoinComp CreateInstance()
		{
			return (UI_yanshuNoCoinComp)UIPackage.CreateObject("UIDoggame", "yanshuNoCoinComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The hit area is the only child the screen reads.
			m_n81 = (GGraph)GetChildAt(0);
		}
	}
}
