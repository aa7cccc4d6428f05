/*
 * Card component that binds two controllers and five children by position in ConstructFromXML, so
 * reordering them in the package breaks the casts. setCoin records the amount in _coin and writes
 * it to the text field m_n91.
 */
using FairyGUI;

namespace UIDoggame
{
    public class UI_fanfancardComp : GComponent
    {
        public int _coin;
        public Controller m_c1;
        public Controller m_c2;

        public GImage m_n86;
        public GImage m_n90;
        public GTextField m_n91;
        public GImage m_n92;
        public GMovieClip m_n93;
        public const string URL = "ui://nttwkbgristxd3n2";

        public void Init(){
        }
        /// <summary>
        /// Call setCoin only after ConstructFromXML, because m_n91 is null until then.
        /// </summary>
        public void setCoin(int coin){
            _coin =coin;
            m_n91.text = coin.ToString();
        }
		
        /// <summary>
        /// Create a new instance of UI_fanfancardComp.
        /// </summary>
        public static UI_fanfancardComp CreateInstance()
        {
            return (UI_fanfancardComp)UIPackage.CreateObject("UIDoggame", "fanfancardComp");
        }
		
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetControllerAt(0);
            m_c2 = GetControllerAt(1);
            m_n86 = (GImage)GetChildAt(0);
            m_n90 = (GImage)GetChildAt(1);
            m_n91 = (GTextField)GetChildAt(2);
            m_n92 = (GImage)GetChildAt(3);
            // m_n93 is the only movie-clip child bound here.
            m_n93 = (GMovieClip)GetChildAt(4);
        }
    }
}
