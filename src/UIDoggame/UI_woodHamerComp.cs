using FairyGUI;

namespace UIDoggame
{
	/// <summary>
	/// Binding for "woodHamerComp": the whack-a-mole hammer. Its swing is transition 0, played by
	/// index.
	/// </summary>
	public class UI_woodHamerComp : GComponent
	{
		public const string URL = "ui://nttwkbgrtnoed3lq";

		public UI_woodHamerComp()
		{
		}

		public static UI_woodHamerComp CreateInstance()
		{
			return (UI_woodHamerComp)UIPackage.CreateObject("UIDoggame", "woodHamerComp");
		}
	}
}
