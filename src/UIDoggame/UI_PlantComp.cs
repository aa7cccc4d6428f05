using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "PlantComp": the "click to plant" sign. No field is read; a tap on it opens the
	/// seed panel.
	/// </summary>
	public class UI_PlantComp : GComponent
	{
		public const string URL = "ui://nttwkbgrknrwd3cf";

		public UI_PlantComp()
		{
		}

		public static UI_PlantComp CreateInstance()
		{
			return (UI_PlantComp)UIPackage.CreateObject("UIDoggame", "PlantComp");
		}
	}
}
