/*
 * Shows a water meter. The page of m_c1 is picked from the required amount, a progress bar is
 * filled to the percentage already collected, and m_n21 shows the collected count.
 * ConstructFromXML binds every field by index, so it must run before reset or either update
 * method. reset draws an empty meter for a requirement of 10. The two update methods differ only
 * in whether the bar animates over 0.25 seconds or jumps to its value at once.
 */
namespace UIDoggame
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_NeedWaterComp : GComponent
    {
        public Controller m_c1;
        public UI_ProgressBar1 m_n32;
        public GTextField m_n20;
        public GTextField m_n21;
        public GGraph m_n22;
        public GGraph m_n27;
        public GGraph m_n28;
        public GGraph m_n29;
        public GTextField m_n30;
        public GImage m_n33;
        public const string URL = "ui://nttwkbgrhqx4d3c1";

        public void Init()
        {
        }

        public void reset()
        {
            this.updateWithProgressNeedWater(10, 0);
        }

        public void updateWithProgressNeedWater(int needwater, int currentwater)
        {
            // Only 10, 20, 30, 40 and 50 map to controller pages 0 to 4. Any other requirement
            // leaves the page unchanged, and the bar is still updated.
            if (needwater == 10)
            {
                this.m_c1.selectedIndex = 0;
            }
            if (needwater == 20)
            {
                this.m_c1.selectedIndex = 1;
            }
            if (needwater == 30)
            {
                this.m_c1.selectedIndex = 2;
            }
            if (needwater == 40)
            {
                this.m_c1.selectedIndex = 3;
            }
            if (needwater == 50)
            {
                this.m_c1.selectedIndex = 4;
            }
            // The cast to float comes before the division, so 5 of 20 gives 0.25 * 100 = 25 rather
            // than integer 0. A needwater of 0 divides a float by zero, giving Infinity, or NaN
            // when currentwater is also 0, and no exception is thrown.
            this.m_n32.TweenValue((((float) currentwater) / needwater) * 100f, 0.25f);
            this.m_n21.text = currentwater.ToString();
        }

        public void updateWithProgressNeedWater2(int needwater, int currentwater)
        {
            if (needwater == 10)
            {
                this.m_c1.selectedIndex = 0;
            }
            if (needwater == 20)
            {
                this.m_c1.selectedIndex = 1;
            }
            if (needwater == 30)
            {
                this.m_c1.selectedIndex = 2;
            }
            if (needwater == 40)
            {
                this.m_c1.selectedIndex = 3;
            }
            if (needwater == 50)
            {
                this.m_c1.selectedIndex = 4;
            }
            // This uses the same percentage as the tweened version but assigns it directly, so the
            // bar shows the value immediately with no animation.
            this.m_n32.value = (((float) currentwater) / needwater) * 100f;
            this.m_n21.text = currentwater.ToString();
        }

        public static UI_NeedWaterComp CreateInstance()
        {
            return (UI_NeedWaterComp) UIPackage.CreateObject("UIDoggame", "NeedWaterComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Controller and child indices follow the component's display order in the package. If
            // that order changes, these casts fail or bind the wrong objects.
            this.m_c1 = base.GetControllerAt(0);
            this.m_n32 = (UI_ProgressBar1) base.GetChildAt(0);
            this.m_n20 = (GTextField) base.GetChildAt(1);
            this.m_n21 = (GTextField) base.GetChildAt(2);
            this.m_n22 = (GGraph) base.GetChildAt(3);
            this.m_n27 = (GGraph) base.GetChildAt(4);
            this.m_n28 = (GGraph) base.GetChildAt(5);
            this.m_n29 = (GGraph) base.GetChildAt(6);
            this.m_n30 = (GTextField) base.GetChildAt(7);
            this.m_n33 = (GImage) base.GetChildAt(8);
        }
    }
}
