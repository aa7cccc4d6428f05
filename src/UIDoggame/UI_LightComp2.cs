/*
 * Has the same layout as UI_LightComp, two images and one transition, under its own package item;
 * UI_friendBoxComp alternates the two types.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_LightComp2 : GComponent
	{
		public GImage m_n13;
		public GImage m_n14;
		public Transition m_t1;

		public const string URL = "ui://nttwkbgrtnoed3lg";

		public UI_LightComp2()
		{
		}

		public static UI_LightComp2 CreateInstance()
		{
			return (UI_LightComp2)UIPackage.CreateObject("UIDoggame", "LightComp2");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n13 = (GImage)GetChildAt(0);
			m_n14 = (GImage)GetChildAt(1);
			// The field is named m_t1, but it holds the transition at index 0.
			m_t1 = GetTransitionAt(0);
		}
	}
}
