/*
 * Hosts a set of sub-panels that switch under one controller. configDenglu selects page 0 and
 * wires the three buttons of the m_n1 panel. One button raises stamina toward 20, by at most 5,
 * through api/savesprite, then stores the server's total and returns to the main view. Another
 * button only returns to main, and the third has an empty handler. Each call to configDenglu adds
 * the handlers again without removing earlier ones.
 */
namespace UIDoggame
{
    using System;
    using System.Collections.Generic;
    using FairyGUI;
    using FairyGUI.Utils;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class UI_loginBgComp : GComponent
    {
        public Controller m_c1;
        public GGraph m_n79;
        public UI_dengluComp m_n1;
        public UI_zaixiangjiangliComp m_n10;
        public UI_xushuichiComp m_n12;
        public UI_quchongComp m_n23;
        public UI_yangguangComp m_n38;
        public UI_qiandaoComp m_n62;
        public UI_selectComp m_n72;
        public UI_zhuayanshuComp m_n71;
        public UI_huiyuanComp m_n74;
        public UI_friendComp m_n2;
        public UI_fanfanleComp m_n80;
        public UI_newPlayerComp m_n81;
        public const string URL = "ui://nttwkbgrhqx4d391";

        public void configDenglu()
        {
            this.m_c1.selectedIndex = 0;
            this.m_n1.m_n6.onClick.Add(() => {
            });
            this.m_n1.m_n3.onClick.Add(() =>
            {
                // The gain is capped at the room left below 20, and never more than 5. For
                // example, sprite 17 gains 3, sprite 12 is clamped to 5, and 20 or above only
                // shows the limit notice.
                if (AppConfig.gamedata.player.sprite < 20)
                {
                    int spriteGain = Math.Abs(20 - AppConfig.gamedata.player.sprite);
                    if (spriteGain >= 5)
                    {
                        spriteGain = 5;
                    }
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("sessionkey", Prefs.sessionkey);
                    data.Add("spritechanged", $"+{spriteGain}");
                    // The new total and the notice text both come from the server's reply, so the
                    // displayed gain is spritechanged, not the locally computed spriteGain.
                    base.requestData("api/savesprite", JsonConvert.SerializeObject(data), delegate (JObject obj) {
                        SpriteChange change = UI_UIMain._inst.convertType<SpriteChange>(obj);
                        AppConfig.gamedata.player.sprite = change.sprite;
                        UI_noticePopComp.CreateInstance().showContent($"恭喜获得{change.spritechanged}体力!");
                        UI_UIMain._inst.BackToMain();
                    });
                }
                else
                {
                    UI_noticePopComp.CreateInstance().showContent($"当前{AppConfig.gamedata.player.sprite}体力已达上限!");
                }
            });
            this.m_n1.m_n5.onClick.Add(() =>
            {
                UI_UIMain._inst.BackToMain();
            });
        }

        public static UI_loginBgComp CreateInstance()
        {
            return (UI_loginBgComp) UIPackage.CreateObject("UIDoggame", "loginBgComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Indices follow the component's display order in the package. Each cast binds a
            // sub-panel type to its slot.
            this.m_c1 = base.GetControllerAt(0);
            this.m_n79 = (GGraph) base.GetChildAt(0);
            this.m_n1 = (UI_dengluComp) base.GetChildAt(1);
            this.m_n10 = (UI_zaixiangjiangliComp) base.GetChildAt(2);
            this.m_n12 = (UI_xushuichiComp) base.GetChildAt(3);
            this.m_n23 = (UI_quchongComp) base.GetChildAt(4);
            this.m_n38 = (UI_yangguangComp) base.GetChildAt(5);
            this.m_n62 = (UI_qiandaoComp) base.GetChildAt(6);
            this.m_n72 = (UI_selectComp) base.GetChildAt(7);
            this.m_n71 = (UI_zhuayanshuComp) base.GetChildAt(8);
            this.m_n74 = (UI_huiyuanComp) base.GetChildAt(9);
            this.m_n2 = (UI_friendComp) base.GetChildAt(10);
            this.m_n80 = (UI_fanfanleComp) base.GetChildAt(11);
            this.m_n81 = (UI_newPlayerComp) base.GetChildAt(12);
        }
    }
}
