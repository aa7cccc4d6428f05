/*
 * Shows a fill level from 0 to 5 and reacts to clicks only when full. setTiLi stores the level in
 * m_coin and picks the display state. Init and InitFriend add a click handler that checks m_coin
 * at click time, so a later setTiLi call can turn clicking on or off.
 */
namespace UIDoggame
{
	using FairyGUI;
	using FairyGUI.Utils;

	public class UI_giftBoxComp : GComponent
	{
		/// <summary>
		/// Current fill level from setTiLi; clicks act only when it is 5 or more.
		/// </summary>
		public int m_coin;
		public Controller m_c1;
		public Controller m_c2;
		public GImage m_n40;
		public GImage m_n39;
		public GMovieClip m_n48;
		public GImage m_n41;
		public GImage m_n42;
		public GImage m_n43;
		public GImage m_n44;
		public GImage m_n45;
		public GImage m_n46;
		public GImage m_n47;
		public GGroup m_n49;
		public Transition m_t1;
		public const string URL = "ui://nttwkbgrtnoed3lp";

		public void Init()
		{
			this.onClick.Add(delegate
			{
				// Below 5 the click is ignored without any sound.
				if (this.m_coin >= 5)
				{
					soundController.instance.PlayingSound("Tap");
					UI_UIMain._inst.m_c1.selectedIndex = 1;
				}
			});
		}

		public void InitFriend()
		{
			this.onClick.Add(delegate
			{
				if (this.m_coin >= 5)
				{
					soundController.instance.PlayingSound("Tap");
					UI_UIMain._inst.m_n1.m_n2.m_c1.selectedIndex = 1;
				}
			});
		}

		/// <summary>
		/// For num 5 or more, the display shows state 5 and t1 loops endlessly (-1 times). Below 5,
		/// t1 stops and num is used directly as the state index, so setTiLi(3) shows state 3.
		/// </summary>
		public void setTiLi(int num)
		{
			this.m_coin = num;
			if (num >= 5)
			{
				this.m_c1.selectedIndex = 5;
				this.m_t1.Play(-1, 0f, null);
			}
			else
			{
				this.m_t1.Stop();
				this.m_c1.selectedIndex = num;
			}
		}

		public static UI_giftBoxComp CreateInstance()
		{
			return (UI_giftBoxComp)UIPackage.CreateObject("UIDoggame", "giftBoxComp");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			this.m_c1 = base.GetControllerAt(0);
			this.m_c2 = base.GetControllerAt(1);
			this.m_n40 = (GImage)base.GetChildAt(0);
			this.m_n39 = (GImage)base.GetChildAt(1);
			this.m_n48 = (GMovieClip)base.GetChildAt(2);
			this.m_n41 = (GImage)base.GetChildAt(3);
			this.m_n42 = (GImage)base.GetChildAt(4);
			this.m_n43 = (GImage)base.GetChildAt(5);
			this.m_n44 = (GImage)base.GetChildAt(6);
			this.m_n45 = (GImage)base.GetChildAt(7);
			this.m_n46 = (GImage)base.GetChildAt(8);
			this.m_n47 = (GImage)base.GetChildAt(9);
			this.m_n49 = (GGroup)base.GetChildAt(10);
			this.m_t1 = base.GetTransitionAt(0);
		}
	}
}
