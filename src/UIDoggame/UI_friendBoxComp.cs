/*
 * Binds a FairyGUI component with one controller, a graph, three images, a UI_BtnfriendRound, a
 * UI_BtnClose, sixteen light components, a group and six transitions. Everything is cached once
 * the base class parses the XML, so the order of children, controllers and transitions in the
 * editor must match these indices. The lights alternate type: UI_LightComp sits at even indices 6
 * to 20 and UI_LightComp2 at odd indices 7 to 21, eight of each.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	public class UI_friendBoxComp : GComponent
	{
		public Controller m_c1;
		public GGraph m_n2;
		public GImage m_n45;
		public GImage m_n27;
		public GImage m_n9;
		public UI_BtnfriendRound m_n11;
		public UI_BtnClose m_n26;
		public UI_LightComp m_n29;
		public UI_LightComp2 m_n30;
		public UI_LightComp m_n31;
		public UI_LightComp2 m_n32;
		public UI_LightComp m_n33;
		public UI_LightComp2 m_n34;
		public UI_LightComp m_n35;
		public UI_LightComp2 m_n36;
		public UI_LightComp m_n37;
		public UI_LightComp2 m_n38;
		public UI_LightComp m_n39;
		public UI_LightComp2 m_n40;
		public UI_LightComp m_n41;
		public UI_LightComp2 m_n42;
		public UI_LightComp m_n43;
		public UI_LightComp2 m_n44;
		public GGroup m_n12;
		public Transition m_t0;
		public Transition m_t1;
		public Transition m_t2;
		public Transition m_t3;
		public Transition m_t4;
		public Transition m_t5;

		public const string URL = "ui://nttwkbgrjp8fd3my";

		public UI_friendBoxComp()
		{
		}

		public static UI_friendBoxComp CreateInstance()
		{
			return (UI_friendBoxComp)UIPackage.CreateObject("UIDoggame", "friendBoxComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_c1 = GetControllerAt(0);
			m_n2 = (GGraph)GetChildAt(0);
			m_n45 = (GImage)GetChildAt(1);
			m_n27 = (GImage)GetChildAt(2);
			m_n9 = (GImage)GetChildAt(3);
			m_n11 = (UI_BtnfriendRound)GetChildAt(4);
			m_n26 = (UI_BtnClose)GetChildAt(5);
			// In the light run, index i holds m_n(i + 23): index 6 is m_n29 and index 21 is m_n44.
			m_n29 = (UI_LightComp)GetChildAt(6);
			m_n30 = (UI_LightComp2)GetChildAt(7);
			m_n31 = (UI_LightComp)GetChildAt(8);
			m_n32 = (UI_LightComp2)GetChildAt(9);
			m_n33 = (UI_LightComp)GetChildAt(10);
			m_n34 = (UI_LightComp2)GetChildAt(11);
			m_n35 = (UI_LightComp)GetChildAt(12);
			m_n36 = (UI_LightComp2)GetChildAt(13);
			m_n37 = (UI_LightComp)GetChildAt(14);
			m_n38 = (UI_LightComp2)GetChildAt(15);
			m_n39 = (UI_LightComp)GetChildAt(16);
			m_n40 = (UI_LightComp2)GetChildAt(17);
			m_n41 = (UI_LightComp)GetChildAt(18);
			m_n42 = (UI_LightComp2)GetChildAt(19);
			m_n43 = (UI_LightComp)GetChildAt(20);
			m_n44 = (UI_LightComp2)GetChildAt(21);
			// The group comes last, at index 22, after all sixteen lights.
			m_n12 = (GGroup)GetChildAt(22);
			// Transitions 0 to 5 map straight onto m_t0 through m_t5.
			m_t0 = GetTransitionAt(0);
			m_t1 = GetTransitionAt(1);
			m_t2 = GetTransitionAt(2);
			m_t3 = GetTransitionAt(3);
			m_t4 = GetTransitionAt(4);
			m_t5 = GetTransitionAt(5);
		}
	}
}
