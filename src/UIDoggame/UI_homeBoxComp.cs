/*
 * Runs a prize wheel. The start button needs at least 5 stamina (player.sprite). It asks
 * api/user/playround for a result, plays one of six transitions for that result, and after five
 * seconds shows a reward popup. Either popup choice first sends a stamina change of -5 to
 * api/savesprite. Only after that succeeds does it post the reward to api/savepool or
 * api/savecoin, copy the reply into AppConfig.gamedata and close the popup. The reward type,
 * amount, endpoint and field key chosen from the spin reply reach both request methods through
 * captured closure variables. Init must run after ConstructFromXML has bound the fields.
 */
namespace UIDoggame
{
    using System.Collections.Generic;
    using DG.Tweening;
    using FairyGUI;
    using FairyGUI.Utils;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class UI_homeBoxComp : GComponent
    {
        public Controller m_c1;
        public GGraph m_n2;
        public GImage m_n27;
        public GImage m_n28;
        public GImage m_n8;
        public GImage m_n9;
        public UI_BtnStartGift m_n11;
        public UI_BtnClose m_n26;
        public UI_LightComp m_n29;
        public UI_LightComp2 m_n30;
        public UI_LightComp m_n31;
        public UI_LightComp2 m_n32;
        public UI_LightComp m_n33;
        public UI_LightComp2 m_n34;
        public UI_LightComp m_n35;
        public UI_LightComp2 m_n36;
        public UI_LightComp m_n37;
        public UI_LightComp2 m_n38;
        public UI_LightComp m_n39;
        public UI_LightComp2 m_n40;
        public GGroup m_n12;
        public Transition m_t0;
        public Transition m_t1;
        public Transition m_t2;
        public Transition m_t3;
        public Transition m_t4;
        public Transition m_t5;
        public const string URL = "ui://nttwkbgrhqx4d3c5";

        public void Init()
        {
            // The close button is disabled during the five-second wait below, so it cannot leave
            // the screen while a spin result is pending.
            this.m_n26.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                UI_UIMain._inst.BackToMain();
            });
            this.m_n11.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                // This is only a local check: sprite 4 gives 4 - 5 = -1, so the notice is shown
                // and no request is sent. The 5 stamina is actually charged later, in
                // requestServerToCheckSprite, after the player picks a popup option.
                if ((AppConfig.gamedata.player.sprite - 5) < 0)
                {
                    UI_noticePopComp.CreateInstance().showContent("一次转轮需要至少5个体力");
                }
                else
                {
                    soundController.instance.PlayingSound("waitToReward");
                    // The start button is disabled before the request is sent, so repeated taps
                    // cannot start more playround calls while one is pending. It is re-enabled
                    // only inside the delayed callback.
                    this.m_n11.enabled = false;
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("sessionkey", Prefs.sessionkey);
                    base.requestData("api/user/playround", JsonConvert.SerializeObject(data), delegate (JObject obj) {
                        string rewardApi = string.Empty;
                        string rewardKey = string.Empty;
                        // The result is read from the server field named "reword". Values 1 to 3
                        // give water amounts of 10, 20 and 30, and values 4 to 6 give coin amounts
                        // of 12, 60 and 120. Each value plays its own transition, m_t0 to m_t5.
                        // Any other value keeps the defaults: type 0, amount 0, empty endpoint and
                        // key, and no transition.
                        int reward = obj.Value<int>("reword");
                        int rewardtype = 0;
                        int rewardnum = 0;
                        switch (reward)
                        {
                            case 1:
                                rewardtype = 0;
                                rewardnum = 10;
                                rewardApi = "api/savepool";
                                rewardKey = "kettlechanged";
                                this.m_t0.Play();
                                break;

                            case 2:
                                rewardtype = 0;
                                rewardnum = 20;
                                rewardApi = "api/savepool";
                                rewardKey = "kettlechanged";
                                this.m_t1.Play();
                                break;

                            case 3:
                                rewardtype = 0;
                                rewardnum = 30;
                                rewardApi = "api/savepool";
                                rewardKey = "kettlechanged";
                                this.m_t2.Play();
                                break;

                            case 4:
                                rewardtype = 1;
                                rewardnum = 12;
                                rewardApi = "api/savecoin";
                                rewardKey = "coinchanged";
                                this.m_t3.Play();
                                break;

                            case 5:
                                rewardtype = 1;
                                rewardnum = 60;
                                rewardApi = "api/savecoin";
                                rewardKey = "coinchanged";
                                this.m_t4.Play();
                                break;

                            case 6:
                                rewardtype = 1;
                                rewardnum = 120;
                                rewardApi = "api/savecoin";
                                rewardKey = "coinchanged";
                                this.m_t5.Play();
                                break;
                        }
                        // Both buttons stay locked through the five-second wait that follows, so
                        // neither another spin nor leaving the screen can happen before the popup
                        // appears.
                        this.m_n11.enabled = false;
                        this.m_n26.enabled = false;
                        // After a five-second interval, the callback plays the reward sound, opens
                        // the popup and re-enables both buttons. The buttons are therefore usable
                        // again while the popup is still open.
                        DOTween.Sequence().AppendInterval(5f).AppendCallback(() => {
                            soundController.instance.PlayingSound("getReward");
                            UI_publicPopComp popup = UI_publicPopComp.CreateInstance();
                            // The first delegate claims rewardnum and the second claims twice
                            // that, so 60 coins becomes 120. Both paths deduct the same 5 stamina.
                            // Which popup control fires which delegate is decided inside showGet.
                            popup.showGet(rewardtype, $"+{rewardnum}", delegate {
                                this.requestServerToCheckSprite(rewardtype, rewardnum, rewardApi, rewardKey, popup);
                            }, delegate {
                                this.requestServerToCheckSprite(rewardtype, rewardnum * 2, rewardApi, rewardKey, popup);
                            });
                            popup.m_c1.selectedIndex = 2;
                            this.m_n11.enabled = true;
                            this.m_n26.enabled = true;
                        })
                        .Play();
                    });
                }
            });
        }

        /// <summary>
        /// Sends a stamina change of "-5" and stores the sprite total returned by the server rather
        /// than subtracting locally. The reward request is chained inside the success callback, so
        /// no reward is posted unless this call returns.
        /// </summary>
        private void requestServerToCheckSprite(int rewardtype, int rewardnum, string rewardApi, string rewardKey, UI_publicPopComp popup)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("spritechanged", "-5");
            base.requestData("api/savesprite", JsonConvert.SerializeObject(data), delegate (JObject tiliobj) {
                SpriteChange spriteChange = UI_UIMain._inst.convertType<SpriteChange>(tiliobj);
                AppConfig.gamedata.player.sprite = spriteChange.sprite;
                this.requestServerToRewards(rewardtype, rewardnum, rewardApi, rewardKey, popup);
            });
        }

        private void requestServerToRewards(int rewardtype, int rewardnum, string rewardApi, string rewardKey, UI_publicPopComp popup)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            // The field name is the key chosen in the spin switch ("kettlechanged" or
            // "coinchanged"), and the value is a signed string such as "+20".
            data.Add(rewardKey, $"+{rewardnum}");
            base.requestData(rewardApi, JsonConvert.SerializeObject(data), delegate (JObject obj) {
                // Type 0 copies all four pool fields from the reply, and type 1 copies the coin
                // total. The water notice shows the local rewardnum, while the coin notice shows
                // the server's coinchanged value.
                if (rewardtype == 0)
                {
                    Pool pool = UI_UIMain._inst.convertType<Pool>(obj);
                    AppConfig.gamedata.pool.kettle = pool.kettle;
                    AppConfig.gamedata.pool.contain = pool.contain;
                    AppConfig.gamedata.pool.speed = pool.speed;
                    AppConfig.gamedata.pool.time = pool.time;
                    UI_noticePopComp.CreateInstance().showContent($"恭喜获得{rewardnum}水!");
                    soundController.instance.PlayingSound("getwater");
                }
                else if (rewardtype == 1)
                {
                    CoinChange coinChange = UI_UIMain._inst.convertType<CoinChange>(obj);
                    AppConfig.gamedata.player.coin = coinChange.coin;
                    UI_noticePopComp.CreateInstance().showContent($"恭喜获得{coinChange.coinchanged}金币!");
                    soundController.instance.PlayingSound("getcoin");
                }
                // The popup is removed only once the reward reply arrives, whichever of the two
                // reward types was granted.
                popup.RemoveUI();
            });
        }

        public static UI_homeBoxComp CreateInstance()
        {
            return (UI_homeBoxComp) UIPackage.CreateObject("UIDoggame", "homeBoxComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            // All controller, child and transition indices follow the component's display order in
            // the package. m_t0 to m_t5 must stay in the same order as the reward cases above.
            this.m_c1 = base.GetControllerAt(0);
            this.m_n2 = (GGraph) base.GetChildAt(0);
            this.m_n27 = (GImage) base.GetChildAt(1);
            this.m_n28 = (GImage) base.GetChildAt(2);
            this.m_n8 = (GImage) base.GetChildAt(3);
            this.m_n9 = (GImage) base.GetChildAt(4);
            this.m_n11 = (UI_BtnStartGift) base.GetChildAt(5);
            this.m_n26 = (UI_BtnClose) base.GetChildAt(6);
            this.m_n29 = (UI_LightComp) base.GetChildAt(7);
            this.m_n30 = (UI_LightComp2) base.GetChildAt(8);
            this.m_n31 = (UI_LightComp) base.GetChildAt(9);
            this.m_n32 = (UI_LightComp2) base.GetChildAt(10);
            this.m_n33 = (UI_LightComp) base.GetChildAt(11);
            this.m_n34 = (UI_LightComp2) base.GetChildAt(12);
            this.m_n35 = (UI_LightComp) base.GetChildAt(13);
            this.m_n36 = (UI_LightComp2) base.GetChildAt(14);
            this.m_n37 = (UI_LightComp) base.GetChildAt(15);
            this.m_n38 = (UI_LightComp2) base.GetChildAt(16);
            this.m_n39 = (UI_LightComp) base.GetChildAt(17);
            this.m_n40 = (UI_LightComp2) base.GetChildAt(18);
            this.m_n12 = (GGroup) base.GetChildAt(19);
            this.m_t0 = base.GetTransitionAt(0);
            this.m_t1 = base.GetTransitionAt(1);
            this.m_t2 = base.GetTransitionAt(2);
            this.m_t3 = base.GetTransitionAt(3);
            this.m_t4 = base.GetTransitionAt(4);
            this.m_t5 = base.GetTransitionAt(5);
        }
    }
}
