using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "PlantChengShuLeComp": the "ripe" sign. No field is read; a tap on it harvests
	/// in the guide.
	/// </summary>
	public class UI_PlantChengShuLeComp : GComponent
	{
		public const string URL = "ui://nttwkbgrknrwd3ch";

		public UI_PlantChengShuLeComp()
		{
		}

		public static UI_PlantChengShuLeComp CreateInstance()
		{
			return (UI_PlantChengShuLeComp)UIPackage.CreateObject("UIDoggame", "PlantChengShuLeComp");
		}
	}
}
