/*
 * A layout-only component. ConstructFromXML binds one controller, two graphs, a tip sub-component
 * and one transition by index, and Init does nothing.
 */
namespace UIDoggame
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_newplayerbackComp : GComponent
    {
        public Controller m_c1;
        public GGraph m_n102;
        public GGraph m_window;
        public UI_girlTipComp m_n108;
        public Transition m_t0;
        public const string URL = "ui://nttwkbgroxc2d3ni";

        public void Init()
        {
        }

        public static UI_newplayerbackComp CreateInstance()
        {
            return (UI_newplayerbackComp) UIPackage.CreateObject("UIDoggame", "newplayerbackComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call builds the children, controller and transition, so it must come before
            // they are fetched by index below.
            base.ConstructFromXML(xml);
            this.m_c1 = base.GetControllerAt(0);
            this.m_n102 = (GGraph) base.GetChildAt(0);
            this.m_window = (GGraph) base.GetChildAt(1);
            this.m_n108 = (UI_girlTipComp) base.GetChildAt(2);
            this.m_t0 = base.GetTransitionAt(0);
        }
    }
}
