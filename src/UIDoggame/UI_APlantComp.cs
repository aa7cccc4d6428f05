/*
 * Shows the current plant and handles taps on it. ConstructFromXML binds controller 0 and children
 * 0–6 by position, so the package layout must keep that order. Init's click handler refuses a
 * harvest while the main UI's c2 is at index 2 or while m_n94 is visible, and it harvests only
 * when the saved plant's time is zero. The look methods pick the child for a plant type and set
 * that child's state from the type's sign and from whether the plant can be picked.
 */
using System;
using FairyGUI;

namespace UIDoggame
{
    public class UI_APlantComp : GComponent
    {
        public Controller m_c1;
        public GImage m_n63;
        public UI_plant_1 m_n57;
        public UI_plant_2 m_n58;
        public UI_plant_3 m_n59;
        public UI_plant_4 m_n60;
        public UI_plant_5 m_n61;
        public UI_plant_6 m_n62;
        public const string URL = "ui://nttwkbgrknrwd3cg";
        public PlantProperty plantProperty = new PlantProperty();
        public void Init()
        {	
            onClick.Add(() =>
            {

                // The animation and sound play on every tap, even when the tap is then refused.
                UI_UIMain._inst.m_t2.Play();
                
                soundController.instance.PlayingSound("bianqing");
                
                if(UI_UIMain._inst.m_c2.selectedIndex==2)
                {
                    UI_noticePopComp.CreateInstance().showContent("水果上面有虫子，请先驱虫");
                    
                    return;
                }
                if(!UI_UIMain._inst.m_n94.visible)
                {
                    
                    if(AppConfig.gamedata.plant.time==0){
                        HarvestPlant();
                    }
                    else{
                        UI_noticePopComp.CreateInstance().showContent("水果倒计时结束才成熟,现在还不能收获");
                    }
                }
            });
        }

        void HarvestPlant()
        {
            // Touch stays off across the whole callback chain, so a second tap cannot start
            // another harvest. Only the last callback turns it back on.
            touchable = false;
            // Rewards come from the plant's current type and grade, read before reStartPlant
            // starts the chain.
            WaterProperty waterProperty = UI_UIMain._inst.getWaterProperty(AppConfig.gamedata.plant.type,AppConfig.gamedata.plant.grade);
            int rewardcoin = waterProperty.rewardcoin;
            int rewardwater = waterProperty.rewardwater;
            // Each step starts only from the previous step's completion callback. The order is:
            // restart the plant, add coins, add water, switch the look, play the coin effect, then
            // show the reward popup.
            UI_UIMain._inst.reStartPlant(() =>
            {
                UI_UIMain._inst.AddCoin(rewardcoin, () =>
                {
                    UI_UIMain._inst.AddKettle(rewardwater, () =>
                    {
                        // Index 6 lies outside the 0–5 range that the plant types 1–6 select.
                        m_c1.selectedIndex = 6;
                        UI_UIMain._inst.effectGetCoin(() =>
                        {
                            touchable = true;
                            Prefs.plantNum++;
                            UI_publicPopComp popup = UI_publicPopComp.CreateInstance();
                            popup.HideNYClose();
                            popup.showNYContent(string.Format("恭喜获得奖励:{0}金币，{1}水",waterProperty.rewardcoin,waterProperty.rewardwater), () =>
                            {

                            },()=>{
                            });
                        });
                    });
                });
            });
        }

        public void showplant(int type,int grade)
        {
            // For type -3, c1 becomes 2 and child 3 (m_n59) is styled. Because the six plant
            // children sit at indices 1–6, valid types range from 1 to 6 in magnitude.
            asCom.GetController("c1").selectedIndex = Math.Abs(type) - 1;
            CanPickUpLookLike(type);
        }

        public void updatePlantLook(int type)
        {
            asCom.GetController("c1").selectedIndex = Math.Abs(type) - 1;
            
            CanPickUpLookLike(type);
        }

        private void CanPickUpLookLike(int type)
        {
            if (!UI_UIMain._inst.currentCanpicked())
            {
                // A child has four states: a negative type gives 0 when not pickable and 1 when
                // pickable, and a positive type gives 2 and 3.
                GetChildAt(Math.Abs(type)).asCom.GetController("c1").selectedIndex = type<0?0:2;
            }
            else
            {
                GetChildAt(Math.Abs(type)).asCom.GetController("c1").selectedIndex = type<0?1:3;
            }
        }
        
        public void updateFriendPlantLook(int type)
        {
            asCom.GetController("c1").selectedIndex = Math.Abs(type) - 1;
            // The friend view always uses the pickable state (1 or 3) and never asks the main UI.
            GetChildAt(Math.Abs(type)).asCom.GetController("c1").selectedIndex = type<0?1:3;
        }
        /// <summary>
        /// Create a new instance of UI_APlantComp.
        /// </summary>
        public static UI_APlantComp CreateInstance()
        {
            return (UI_APlantComp)UIPackage.CreateObject("UIDoggame", "APlantComp");
        }
		
        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetControllerAt(0);
            m_n63 = (GImage)GetChildAt(0);
            m_n57 = (UI_plant_1)GetChildAt(1);
            m_n58 = (UI_plant_2)GetChildAt(2);
            m_n59 = (UI_plant_3)GetChildAt(3);
            m_n60 = (UI_plant_4)GetChildAt(4);
            m_n61 = (UI_plant_5)GetChildAt(5);
            m_n62 = (UI_plant_6)GetChildAt(6);
        }
    }
}
