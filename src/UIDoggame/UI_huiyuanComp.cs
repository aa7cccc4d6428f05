/*
 * Shows a VIP daily coin reward. The level comes from Prefs.plantNum and indexes
 * AppConfig.vipPropertyList to get the daily coin amount and the plant target. One button claims
 * that amount once, and the other claims double after a rewarded video. After a claim, the claim
 * time is stored in Prefs from AppConfig.unixtime, and updateUI disables both buttons until at
 * least one whole day has passed. At level 0 both buttons are always disabled. Init wires the
 * buttons and draws the first state, so ConstructFromXML must have run before it.
 */
namespace UIDoggame
{
    using System;
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_huiyuanComp : GComponent
    {
        public GImage m_n74;
        public UI_BtnQueDing m_n75;
        public UI_BtnClose m_n76;
        public GImage m_n78;
        public GImage m_n73;
        public GTextField m_n79;
        public GTextField m_n80;
        public GImage m_n81;
        public GImage m_n82;
        public GTextField m_n84;
        public GImage m_n88;
        public GTextField m_n89;
        public UI_BtnDoubleGet m_n90;
        public Transition m_t0;
        public const string URL = "ui://nttwkbgrjvgwd3mu";

        public void Init()
        {
            this.m_n75.onClick.Add(delegate {
                // AddCoin receives the amount for the current level. The claim time is saved only
                // inside its completion callback, so a claim that does not call back leaves the
                // buttons enabled.
                UI_UIMain._inst.AddCoin(AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday, delegate {
                    this.m_n80.text = $"vip{this.getVipLevel() + 1}会员每天登陆送金币{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                    this.m_n84.text = $"{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                    this.m_n89.text = $"收集{AppConfig.vipPropertyList[this.getVipLevel()].plantneed}颗菜可以升级";
                    Prefs.VipGetLastTime = AppConfig.unixtime.ToString();
                    soundController.instance.PlayingSound("getcoin");
                    UI_noticePopComp.CreateInstance().showContent($"恭喜您,成功领取{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}金币");
                    this.updateUI();
                });
            });
            this.m_n90.onClick.Add(delegate {
                // The double claim happens only after the video callback fires, and then goes
                // through the same AddCoin path with vipeveryday * 2. For example, 50 a day
                // becomes 100.
                adController.instance.request_video(delegate {
                    UI_UIMain._inst.AddCoin(AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday * 2, delegate {
                        this.m_n80.text = $"vip{this.getVipLevel() + 1}会员每天登陆送金币{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                        this.m_n84.text = $"{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                        this.m_n89.text = $"收集{AppConfig.vipPropertyList[this.getVipLevel()].plantneed}颗菜可以升级";
                        Prefs.VipGetLastTime = AppConfig.unixtime.ToString();
                        soundController.instance.PlayingSound("getcoin");
                        UI_noticePopComp.CreateInstance().showContent($"恭喜您,成功领取{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday * 2}金币");
                        this.updateUI();
                    });
                });
            });
            this.updateUI();
        }

        public void updateUI()
        {
            // There are three states: level 0, which is never claimable; already claimed within
            // the last day; and claimable. The text shows "vip" followed by level + 1, so level 0
            // reads vip1 and level 3 reads vip4.
            if (this.getVipLevel() == 0)
            {
                this.m_n80.text = $"vip{this.getVipLevel() + 1}会员每天登陆送金币{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                this.m_n84.text = $"{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                this.m_n89.text = $"收集{AppConfig.vipPropertyList[this.getVipLevel()].plantneed}颗菜可以升级";
                this.m_n75.enabled = false;
                this.m_n90.enabled = false;
            }
            else if (!this.aNewVipGetDay())
            {
                this.m_n80.text = $"今日已经领取了{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}金币";
                this.m_n84.text = $"{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                this.m_n89.text = $"收集{AppConfig.vipPropertyList[this.getVipLevel()].plantneed}颗菜可以升级";
                this.m_n75.enabled = false;
                this.m_n90.enabled = false;
            }
            else
            {
                this.m_n80.text = $"vip{this.getVipLevel() + 1}会员每天登陆送金币{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                this.m_n84.text = $"{AppConfig.vipPropertyList[this.getVipLevel()].vipeveryday}";
                this.m_n89.text = $"收集{AppConfig.vipPropertyList[this.getVipLevel()].plantneed}颗菜可以升级";
                this.m_n75.enabled = true;
                this.m_n90.enabled = true;
            }
        }

        /// <summary>
        /// An empty stored time is seeded with now minus 86400 seconds (one day) and counts as a
        /// new day. Otherwise only whole elapsed days count: 30 hours apart gives 1 day and returns
        /// true, while 23 hours gives 0 and returns false. Both timestamps are cast to int before
        /// conversion.
        /// </summary>
        public bool aNewVipGetDay()
        {
            if (Prefs.VipGetLastTime == string.Empty)
            {
                Prefs.VipGetLastTime = (AppConfig.unixtime - 86400L).ToString();
                return true;
            }
            bool isNewDay = false;
            DateTime now = UnixTimeUtil.UnixTimeToDateTime((int) AppConfig.unixtime);
            int days = (now - UnixTimeUtil.UnixTimeToDateTime(int.Parse(Prefs.VipGetLastTime))).Days;
            if (days >= 1)
            {
                isNewDay = true;
            }
            return isNewDay;
        }

        /// <summary>
        /// Maps plantNum to a level. Below 5 gives level 0, 5 to 9 gives 1, 10 to 15 gives 2, 16 to
        /// 21 gives 3, 22 to 28 gives 4, 29 to 35 gives 5, 36 to 43 gives 6, and 44 or more gives
        /// 7. For example, 20 gives 3. The result indexes vipPropertyList, so that list needs
        /// entries up to index 7.
        /// </summary>
        public int getVipLevel()
        {
            int level = 0;
            int plantNum = Prefs.plantNum;
            if (plantNum < 5)
            {
                level = 0;
            }
            else if (plantNum < 10)
            {
                level = 1;
            }
            else if (plantNum < 16)
            {
                level = 2;
            }
            else if (plantNum < 22)
            {
                level = 3;
            }
            else if (plantNum < 29)
            {
                level = 4;
            }
            else if (plantNum < 36)
            {
                level = 5;
            }
            else if (plantNum < 44)
            {
                level = 6;
            }
            else if (plantNum < 52)
            {
                level = 7;
            }
            else
            {
                level = 7;
            }
            return level;
        }

        public static UI_huiyuanComp CreateInstance()
        {
            return (UI_huiyuanComp) UIPackage.CreateObject("UIDoggame", "huiyuanComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // Child and transition indices follow the component's display order in the package.
            this.m_n74 = (GImage) base.GetChildAt(0);
            this.m_n75 = (UI_BtnQueDing) base.GetChildAt(1);
            this.m_n76 = (UI_BtnClose) base.GetChildAt(2);
            this.m_n78 = (GImage) base.GetChildAt(3);
            this.m_n73 = (GImage) base.GetChildAt(4);
            this.m_n79 = (GTextField) base.GetChildAt(5);
            this.m_n80 = (GTextField) base.GetChildAt(6);
            this.m_n81 = (GImage) base.GetChildAt(7);
            this.m_n82 = (GImage) base.GetChildAt(8);
            this.m_n84 = (GTextField) base.GetChildAt(9);
            this.m_n88 = (GImage) base.GetChildAt(10);
            this.m_n89 = (GTextField) base.GetChildAt(11);
            this.m_n90 = (UI_BtnDoubleGet) base.GetChildAt(12);
            this.m_t0 = base.GetTransitionAt(0);
        }
    }
}
