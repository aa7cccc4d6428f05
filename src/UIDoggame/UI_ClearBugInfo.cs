/*
 * Info panel whose eight children are bound by position in ConstructFromXML. Init puts placeholder
 * text in three of the fields. The two setters later overwrite them: one with a title pair plus a
 * time string, the other with coin and water amounts.
 */
using FairyGUI;
using UnityEngine;

namespace UIDoggame
{
    public class UI_ClearBugInfo : GComponent
    {
        public GImage m_n7;
        public GImage m_n15;
        public GImage m_n16;
        public GTextField m_n22;
        public GTextField m_n24;
        public GTextField m_n26;
        public GTextField m_n29;
        public GTextField m_n30;
        public const string URL = "ui://nttwkbgrhqx4d3c2";

        public void Init()
        {
            // Init must run after ConstructFromXML, because it writes to fields that method
            // assigns. m_n29 and m_n30 keep their package text until setPlantRewardTime runs.
            m_n24.text = "Loading";
            m_n22.text = "0";
            m_n26.text = "0";
        }

        public void setPlantRewardTime(string title,string title2,string timestring)
        {
            // Calling ToString on a null string argument throws here; it does not clear the field.
            m_n24.text = title.ToString();
            m_n29.text = title2.ToString();
            m_n30.text = timestring.ToString();
        }

        public void setPlantGradeReward(int coin, int water)
        {
            // Both amounts go through int.ToString, so negative values appear with a minus sign.
            m_n22.text = coin.ToString();
            m_n26.text = water.ToString();
        }
        /// <summary>
        /// Create a new instance of UI_ClearBugInfo.
        /// </summary>
        public static UI_ClearBugInfo CreateInstance()
        {
            return (UI_ClearBugInfo)UIPackage.CreateObject("UIDoggame", "ClearBugInfo");
        }
		
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_n7 = (GImage)GetChildAt(0);
            m_n15 = (GImage)GetChildAt(1);
            m_n16 = (GImage)GetChildAt(2);
            m_n22 = (GTextField)GetChildAt(3);
            m_n24 = (GTextField)GetChildAt(4);
            m_n26 = (GTextField)GetChildAt(5);
            m_n29 = (GTextField)GetChildAt(6);
            m_n30 = (GTextField)GetChildAt(7);
        }
    }
}
