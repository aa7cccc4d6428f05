/*
 * Card component bound from the package. ConstructFromXML assigns controller 0 and children 0–2 by
 * position. setCoin stores the amount in _coin and also shows it in the text child m_n69.
 */
using FairyGUI;

namespace UIDoggame
{
    public class UI_CardComp : GComponent
    {
        public int _coin;


        public Controller m_c1;
        public GImage m_n65;
        public GImage m_n68;
        public GTextField m_n69;
        public const string URL = "ui://nttwkbgrtnoed3ln";

        public void setCoin(int coin){
            // setCoin needs ConstructFromXML to have run first, because m_n69 is null until then.
            _coin =coin;
            m_n69.text = coin.ToString();
        }
		
        public static UI_CardComp CreateInstance()
        {
            return (UI_CardComp)UIPackage.CreateObject("UIDoggame", "CardComp");
        }
		
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetControllerAt(0);
            m_n65 = (GImage)GetChildAt(0);
            m_n68 = (GImage)GetChildAt(1);
            m_n69 = (GTextField)GetChildAt(2);
        }
    }
}
