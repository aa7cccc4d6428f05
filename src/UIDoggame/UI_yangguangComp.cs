using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "yangguangComp": the sunshine panel of loginBgComp. No field is read.
	/// </summary>
	public class UI_yangguangComp : GComponent
	{
		public const string URL = "ui://nttwkbgreqwqd3m9";

		public UI_yangguangComp()
		{
		}

		public static UI_yangguangComp CreateInstance()
		{
			return (UI_yangguangComp)UIPackage.CreateObject("UIDoggame", "yangguangComp");
		}
	}
}
