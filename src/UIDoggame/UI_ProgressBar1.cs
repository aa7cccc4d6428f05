using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "ProgressBar1": the progress bar of the loading screen and the water bar. No
	/// child is read; callers set its value.
	/// </summary>
	public class UI_ProgressBar1 : GProgressBar
	{
		public const string URL = "ui://nttwkbgrnahud3mm";

		public UI_ProgressBar1()
		{
		}

		public static UI_ProgressBar1 CreateInstance()
		{
			return (UI_ProgressBar1)UIPackage.CreateObject("UIDoggame", "ProgressBar1");
		}
	}
}
