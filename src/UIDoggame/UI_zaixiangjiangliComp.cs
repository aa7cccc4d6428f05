using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "zaixiangjiangliComp", the hourly online reward panel: claim, close and double
	/// claim buttons.
	/// </summary>
	public class UI_zaixiangjiangliComp : GComponent
	{
		public UI_BtnQueDing m_n7;
		public UI_BtnClose m_n8;
		public UI_BtnDoubleGet m_n65;

		public const string URL = "ui://nttwkbgrx3wfd3m1";

		public UI_zaixiangjiangliComp()
		{
		}

		public static UI_zaixiangjiangliComp CreateInstance()
		{
			return (UI_zaixiangjiangliComp)UIPackage.CreateObject("UIDoggame", "zaixiangjiangliComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_n7 = (UI_BtnQueDing)GetChildAt(0);
			m_n8 = (UI_BtnClose)GetChildAt(1);
			m_n65 = (UI_BtnDoubleGet)GetChildAt(2);
		}
	}
}
