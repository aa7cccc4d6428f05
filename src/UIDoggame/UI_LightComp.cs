/*
 * Binds a FairyGUI component made of two images and one transition; UI_friendBoxComp holds eight
 * of these as children.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_LightComp : GComponent
	{
		public GImage m_n13;
		public GImage m_n14;
		public Transition m_t0;

		public const string URL = "ui://nttwkbgrhqx4d3c8";

		public UI_LightComp()
		{
		}

		public static UI_LightComp CreateInstance()
		{
			return (UI_LightComp)UIPackage.CreateObject("UIDoggame", "LightComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n13 = (GImage)GetChildAt(0);
			m_n14 = (GImage)GetChildAt(1);
			// Only the first transition is cached; any later ones can still be reached through
			// GetTransitionAt.
			m_t0 = GetTransitionAt(0);
		}
	}
}
