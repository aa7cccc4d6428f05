using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "worm": the pests on the plant. No field is read; the screens show and hide it
	/// whole.
	/// </summary>
	public class UI_worm : GComponent
	{
		public const string URL = "ui://nttwkbgrjvgwd3p0";

		public UI_worm()
		{
		}

		public static UI_worm CreateInstance()
		{
			return (UI_worm)UIPackage.CreateObject("UIDoggame", "worm");
		}
	}
}
