/*
 * Binds a plain FairyGUI component that holds an image, a text field and a nested UI_tiphandComp,
 * and caches each one by its child index.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_ClickToPlantComp : GComponent
	{
		public GImage m_n27;
		public GTextField m_n28;
		public UI_tiphandComp m_n30;

		public const string URL = "ui://nttwkbgrknrwd3ce";

		public UI_ClickToPlantComp()
		{
		}

		public static UI_ClickToPlantComp CreateInstance()
		{
			return (UI_ClickToPlantComp)UIPackage.CreateObject("UIDoggame", "ClickToPlantComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n27 = (GImage)GetChildAt(0);
			m_n28 = (GTextField)GetChildAt(1);
			// Throws if child 2 was not created as UI_tiphandComp.
			m_n30 = (UI_tiphandComp)GetChildAt(2);
		}
	}
}
