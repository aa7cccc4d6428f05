using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "tiphandComp": the pointing hand on buttons. No field is read.
	/// </summary>
	public class UI_tiphandComp : GComponent
	{
		public const string URL = "ui://nttwkbgrknrwd3ci";

		public UI_tiphandComp()
		{
		}

		public static UI_tiphandComp CreateInstance()
		{
			return (UI_tiphandComp)UIPackage.CreateObject("UIDoggame", "tiphandComp");
		}
	}
}
