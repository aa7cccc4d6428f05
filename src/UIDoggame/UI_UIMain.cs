/*
 * Runs the main game screen as a FairyGUI component. ConstructFromXML binds its children by index.
 * Init fetches the water, VIP and daily property tables and the server time in a nested chain,
 * then registers the button handlers and starts the account flow. That flow runs withdraw status,
 * then register if no passport is stored, then login, then game config when the key changed, then
 * player info, and finally StartGame. A one-second timer advances the local clock
 * AppConfig.unixtime and drives the harvest, online-reward and rabbit countdowns. State is shared
 * through the static AppConfig, Prefs and _inst, and most actions post to requestData and carry on
 * inside its response callback.
 */
using DG.Tweening;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UIDoggame
{
    /// <summary>
    /// Main screen component; its fields are filled by ConstructFromXML, and Init must run before
    /// any handler or timer logic here is used.
    /// </summary>
    public class UI_UIMain : GComponent
    {
        /// <summary>
        /// Static handle to the live main screen, set in Init. Many callbacks go through _inst
        /// rather than this, so it must point at the current instance before they fire.
        /// </summary>
        public static UI_UIMain _inst;
        /// <summary>
        /// Created and started in Init with a 1000 ms interval; released in Dispose.
        /// </summary>
        public System.Timers.Timer TimersTime;

        /// <summary>
        /// Cooldown in seconds shared by the online-reward button and the rabbit button. A button
        /// unlocks once more than this many seconds have passed since its stored time.
        /// </summary>
        private int timeToWait = 3600;
        /// <summary>
        /// Counts presses of the next-friend button on the friend page; every fourth press that
        /// still has daily chances left requests an ad.
        /// </summary>
        private int clickNextFriendTimes;
        /// <summary>
        /// Holds a session key received from login until OnGetGameConfig copies it into
        /// Prefs.sessionkey.
        /// </summary>
        private string willsave = string.Empty;
        /// <summary>
        /// Seven day entries, indexes 0 to 6, created on first run, stored as JSON in
        /// Prefs.QianDaoInfo and reloaded from there on later runs.
        /// </summary>
        public System.Collections.Generic.List<Daylabel> daylabellist = new System.Collections.Generic.List<Daylabel>();
        /// <summary>
        /// The fields down to m_t4 are assigned by position in ConstructFromXML, not by name.
        /// </summary>
        public Controller m_c1;
        public Controller m_c2;
        public GImage m_n0;
        public UI_giftBoxComp m_n38;
        public UI_APlantComp m_n30;
        public UI_worm m_n60;
        public UI_kettlejiaoshui m_n51;
        public UI_effectcoin m_n70;
        public UI_effectSmoke m_n95;
        public UI_effectspring m_n86;
        public UI_clickToEarnCoins m_n94;
        public UI_CoinInfo m_n6;
        public UI_ClearBugInfo m_n7;
        public UI_BtnKeFu m_n8;
        public UI_BtnTiXian m_n9;
        public UI_BtnRabbit m_n10;
        public UI_BtnQianDao m_n11;
        public UI_BtnTouJinBi m_n12;
        public UI_BtnTouJinBi m_n47;
        public UI_BtnTouJinBi m_n13;
        public UI_BtnTouJinBi m_n14;
        public UI_BtnOnline m_n42;
        public UI_BtnHuiYuan m_n43;
        public GTextField m_wechatName;
        public GLoader m_wechatImg;
        public GGraph m_wechatArea;
        public GGroup m_n50;
        public UI_NeedWaterComp m_n17;
        public UI_PlantComp m_n36;
        public UI_PlantChengShuLeComp m_n96;
        public UI_KillWormComp m_n27;
        public UI_homeBoxComp m_n31;
        public UI_loginBgComp m_n1;
        public Transition m_t0;
        public Transition m_t2;
        public Transition m_t3;
        public Transition m_t4;
        public const string URL = "ui://nttwkbgrhqx4d390";

        /// <summary>
        /// Disposes the timer before the component itself so its one-second handler stops being
        /// scheduled against a destroyed screen.
        /// </summary>
        public override void Dispose()
        {
            if (TimersTime != null) {
                TimersTime.Dispose();
            }

            base.Dispose();
        }

        /// <summary>
        /// Returns to the main view by setting m_c1 to 0, then may show bugs. Showing is skipped
        /// when m_n30's own controller is at 6 or when m_c2 is already at 2, the state that the
        /// watering button treats as bugs present.
        /// </summary>
        public void BackToMain()
        {
            m_c1.selectedIndex = 0;
            if (m_n30.m_c1.selectedIndex == 6) {
                return;
            }

            if (m_c2.selectedIndex == 2) {
                return;
            }

            willShowBugs();
        }

        /// <summary>
        /// When the click-for-coins reward is pending it takes priority and no bug roll happens.
        /// Otherwise bugs appear by chance through m_c2 index 2.
        /// </summary>
        public void willShowBugs()
        {
            if (Prefs.clickCoinShowed) {
                _inst.showAClickToReward();
                return;
            }

            // Random.Range with int arguments excludes the upper bound, so values run from 0 to 99
            // and 31 of the 100 outcomes pass. The roll is wasted if bugs were already shown, or
            // if no plant exists during the first 120 seconds since the app started.
            if (Random.Range(0, 100) <= 30) {
                if (Prefs.bugShowed) {
                    return;
                }

                if (Prefs.plantNum == 0 && Time.realtimeSinceStartup <= 120) {
                    return;
                }

                m_c2.selectedIndex = 2;
            }
        }

        /// <summary>
        /// Sets up the screen in a fixed order: register the instance, show loading, start the
        /// clock, lock the timed buttons, then load the server tables before building any UI data.
        /// </summary>
        public void Init()
        {
            if (_inst != this) {
                _inst = this;
            }

            UI_UILoading.CreateInstance().showLoading();

            TimersTime = new System.Timers.Timer();
            // System.Timers raises Elapsed outside Unity's main loop. The handler therefore does
            // no UI work itself and queues TimedOneSecond as a DOTween sequence callback, which
            // DOTween runs during its own update.
            TimersTime.Elapsed += (sender, e) => DOTween.Sequence().AppendCallback(() => TimedOneSecond(sender, e));
            TimersTime.Interval = 1000;
            TimersTime.Start();

            // The online and rabbit buttons start locked; TimedOneSecond unlocks each one once its
            // cooldown has passed.
            m_n42.grayed = true;
            m_n42.enabled = false;

            m_n10.grayed = true;
            m_n10.enabled = false;

            // Each table is stored in AppConfig before the next request starts. InitUIData and
            // GameInit run only after the server time arrives, so if any of the four requests
            // never answers, the screen stays at the loading stage.
            getWaterProperty((WaterPropertyCallback WaterPropertyList) =>
            {
                AppConfig.waterPropertyList = WaterPropertyList.property;
                getVipProperty((VipPropertyCallback VipPropertyList) =>
                {
                    AppConfig.vipPropertyList = VipPropertyList.property;
                    getEverydayProperty((EveryDayPropertyCallback EverydayPropertyList) =>
                    {
                        AppConfig.everyDayPropertyList = EverydayPropertyList.property;
                        updateUnixTime((string timestr) =>
                        {
                            // The server sends the time as a string, and Int64.Parse throws if it
                            // is not a plain integer.
                            AppConfig.unixtime = System.Int64.Parse(timestr);
                            InitUIData();
                            GameInit();
                        });
                    });
                });
            });
        }

        /// <summary>
        /// Runs once per second. It decrements the plant, hourly and rabbit counters in gamedata
        /// and increments unixtime, so after the initial server fetch the clock is kept locally.
        /// </summary>
        private void TimedOneSecond(System.Object sender, System.Timers.ElapsedEventArgs e)
        {
            AppConfig.gamedata.plant.time--;
            AppConfig.gamedata.needtime.everyhour--;
            AppConfig.gamedata.needtime.rabbit--;
            AppConfig.unixtime++;

            // A finished harvest countdown is pinned at 0, and the label is refreshed about one
            // frame later, showing 00:00:00.
            if (AppConfig.gamedata.plant.time <= 0) {
                AppConfig.gamedata.plant.time = 0;
                DOTween.Sequence().AppendInterval(0.016f).AppendCallback(delegate()
                {
                    System.TimeSpan t = new System.TimeSpan(0, 0, System.Convert.ToInt32(AppConfig.gamedata.plant.time));
                    m_n7.setPlantRewardTime("即将收获", "收获可得", string.Format("{0}", t.ToString(@"hh\:mm\:ss")));
                });
            }
            else {
                // Seconds become hh:mm:ss through TimeSpan; for example 3725 remaining shows
                // 01:02:05.
                System.TimeSpan t = new System.TimeSpan(0, 0, System.Convert.ToInt32(AppConfig.gamedata.plant.time));
                m_n7.setPlantRewardTime("即将收获", "收获可得", string.Format("{0}", t.ToString(@"hh\:mm\:ss")));
            }

            // The online button unlocks when more than timeToWait seconds have passed since
            // AppConfig.onlineTime. Otherwise the remaining time is shown as mm:ss; for example
            // 600 seconds elapsed leaves 3000, displayed as 50:00.
            if (AppConfig.unixtime - AppConfig.onlineTime > timeToWait) {
                AppConfig.gamedata.needtime.everyhour = 0;
                DOTween.Sequence().AppendInterval(0.016f).AppendCallback(delegate()
                {
                    m_n42.grayed = false;
                    m_n42.enabled = true;
                });
            }
            else {
                long needtime = timeToWait - (AppConfig.unixtime - AppConfig.onlineTime);
                if (needtime <= 0) {
                    needtime = 0;
                }

                System.TimeSpan t = new System.TimeSpan(0, 0, System.Convert.ToInt32(needtime));
                m_n42.m_n3.text = string.Format("{0}", t.ToString(@"mm\:ss"));
                m_n42.grayed = true;
                m_n42.enabled = false;
            }

            // Same cooldown rule as the online button, measured from AppConfig.rabbitTime, with
            // the countdown written to m_n10.m_n2.
            if (AppConfig.unixtime - AppConfig.rabbitTime > timeToWait) {
                DOTween.Sequence().AppendInterval(0.016f).AppendCallback(delegate()
                {
                    m_n10.grayed = false;
                    m_n10.enabled = true;
                });
            }
            else {
                long needtime = timeToWait - (AppConfig.unixtime - AppConfig.rabbitTime);
                if (needtime <= 0) {
                    needtime = 0;
                }

                System.TimeSpan t = new System.TimeSpan(0, 0, System.Convert.ToInt32(needtime));
                m_n10.m_n2.text = string.Format("{0}", t.ToString(@"mm\:ss"));
                m_n10.grayed = true;
                m_n10.enabled = false;
            }
        }

        /// <summary>
        /// Initialises the child components and registers every main-screen button. Most handlers
        /// set m_c1 to 2 and choose a page inside m_n1 through m_n1.m_c1, and their close buttons
        /// call BackToMain.
        /// </summary>
        private void InitUIData()
        {
            // Placeholder shown until Player_playerCoinChange writes the real balance after player
            // info loads.
            m_n6.m_n26.text = "...";
            m_n7.Init();
            m_n38.Init();
            m_n31.Init();
            m_n30.Init();
            m_n1.m_n80.Init();

            // Opens page 3 of m_n1 and prepares m_n1.m_n23, whose m_n25 button returns to the main
            // view.
            m_n27.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 3;
                m_n1.m_n23.Init();
                m_n1.m_n23.m_n25.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    BackToMain();
                });
            });

            // Opens page 7. Its close button first removes m_n1.m_n71.PopRandomHole from
            // FairyGUI's Timers so that callback stops once the page is left.
            m_n10.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 7;
                m_n1.m_n71.Init();
                m_n1.m_n71.m_btnClose.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    Timers.inst.Remove(m_n1.m_n71.PopRandomHole);
                    BackToMain();
                });
            });

            // Opens page 6. The close handler is added before m_n62.Init runs.
            m_n11.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 6;
                m_n1.m_n62.m_btnClose.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    BackToMain();
                });
                m_n1.m_n62.Init();
            });

            // Posts the session key to apn/requesthelppage and reuses OnGetMoneyPageURL to open
            // the returned url.
            m_n8.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
                data.Add("sessionkey", Prefs.sessionkey);
                requestData("apn/requesthelppage", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetMoneyPageURL);
            });

            // Only a stored isGuest key whose value is 0 counts as bound and shows a notice; a
            // missing key or any other value opens the WeChat login dialog.
            m_wechatArea.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                if (PlayerPrefs.HasKey("isGuest") && Prefs.isGuest == 0) {
                    UI_noticePopComp.CreateInstance().showContent("您已经成功绑定微信了！");
                    return;
                }

                UI_UILoginWechat loginDialog = UI_UILoginWechat.CreateInstance();
                loginDialog.Init();
                loginDialog.ShowUI();
            });

            // Uses the same bound check as the WeChat area. Bound players get the withdraw page
            // url from the server; everyone else is sent to the WeChat login dialog first.
            m_n9.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                if (PlayerPrefs.HasKey("isGuest") && Prefs.isGuest == 0) {
                    System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
                    data.Add("sessionkey", Prefs.sessionkey);
                    requestData("api/money/requestmoneypage", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetMoneyPageURL);
                }
                else {
                    UI_UILoginWechat loginDialog = UI_UILoginWechat.CreateInstance();
                    loginDialog.Init();
                    loginDialog.ShowUI();
                }
            });

            // Opens page 5, which has three buttons: close, claim the base hourly reward, or watch
            // a video to claim double.
            m_n42.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 5;
                m_n1.m_n10.m_n8.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    BackToMain();
                });

                m_n1.m_n10.m_n7.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    // Coins are granted only after the server confirms. The claim then sets
                    // onlineTime to the current clock and persists it, which restarts the
                    // timeToWait cooldown and relocks the button.
                    AddCoin(AppConfig.onlineRewardCoinPerHour, delegate()
                   {
                       UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}金币！", AppConfig.onlineRewardCoinPerHour));
                       soundController.instance.PlayingSound("getcoin");
                       AppConfig.onlineTime = AppConfig.unixtime;
                       Prefs.onlineTime = AppConfig.onlineTime.ToString();
                       _inst.m_n42.grayed = true;
                       _inst.m_n42.enabled = false;
                       BackToMain();
                   });
                });

                m_n1.m_n10.m_n65.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    // The doubled reward is requested only inside request_video's callback. For a
                    // base reward of 50, this path adds 100 and then resets the cooldown just like
                    // the base claim.
                    adController.instance.request_video(() =>
                   {
                       AddCoin(AppConfig.onlineRewardCoinPerHour * 2, delegate()
                      {
                          UI_noticePopComp.CreateInstance().showContent(string.Format("获得{0}金币！", AppConfig.onlineRewardCoinPerHour * 2));
                          soundController.instance.PlayingSound("getcoin");
                          AppConfig.onlineTime = AppConfig.unixtime;
                          Prefs.onlineTime = AppConfig.onlineTime.ToString();
                          _inst.m_n42.grayed = true;
                          _inst.m_n42.enabled = false;
                          BackToMain();
                      });
                   });
                });
            });

            // Opens the friend page, page 9, showing the loading indicator while m_n1.m_n2
            // initialises.
            m_n12.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                UI_UILoading.CreateInstance().showLoading();
                m_n1.m_n2.Init();
                m_n1.m_c1.selectedIndex = 9;
                m_n1.m_n2.m_n82.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    UI_UILoading.CreateInstance().showLoading();
                    BackToMain();
                });

                m_n1.m_n2.m_n81.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    // The press counter rises before the daily-limit check, so refused presses
                    // also count toward the every-fourth ad. For example, presses 4 and 8 trigger
                    // request_intel if chances remain.
                    clickNextFriendTimes++;
                    if (Prefs.friendEveryDayTimes <= 0) {
                        UI_noticePopComp.CreateInstance().showContent("今天次数已用完");
                    }
                    else {
                        if (clickNextFriendTimes % 4 == 0) {
                            adController.instance.request_intel();
                        }

                        UI_UILoading.CreateInstance().showLoading();
                        m_n1.m_n2.Init();
                        // This handler only displays Prefs.friendEveryDayTimes; the value is not
                        // decremented here.
                        UI_noticePopComp.CreateInstance().showContent(string.Format("还有{0}次获奖机会", Prefs.friendEveryDayTimes));
                    }
                });
            });

            m_n47.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                // Only a count of exactly zero blocks the game; any other value opens page 10 and
                // loads a round through updateAGame.
                if (Prefs.fanfanLeTimes == 0) {
                    UI_noticePopComp.CreateInstance().showContent("今天次数已用完");
                    return;
                }

                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 10;
                m_n1.m_n80.updateAGame();
                m_n1.m_n80.m_n95.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    BackToMain();
                });
            });

            // Opens page 8 after m_n74.Init; its m_n76 button returns to the main view.
            m_n43.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 8;
                m_n1.m_n74.Init();
                m_n1.m_n74.m_n76.onClick.Add(() =>
                {
                    soundController.instance.PlayingSound("Tap");
                    BackToMain();
                });
            });

            // Opens page 2 and starts m_n12's timing; this page is also hinted at by m_n13's t1
            // transition when the kettle is too low to water.
            m_n13.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 2;
                m_n1.m_n12.Init();
                m_n1.m_n12.startToTime();
            });

            // Watering checks four conditions in order: a plant must exist, there must be no bugs
            // (m_c2 at 2), the plant must not be at its final grade, and the kettle must hold at
            // least 10. Each failing check shows a notice and stops.
            m_n14.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                if (AppConfig.gamedata.plant.type == 0) {
                    UI_noticePopComp.CreateInstance().showContent("请点击铁铲，选一个种植");
                    return;
                }

                if (m_c2.selectedIndex == 2) {
                    UI_noticePopComp.CreateInstance().showContent("水果上面有虫子，不能浇水，请先驱虫");
                    return;
                }

                if (currentCanpicked()) {
                    UI_noticePopComp.CreateInstance().showContent("水果已满级");
                    return;
                }

                if (AppConfig.gamedata.pool.kettle < 10) {
                    UI_noticePopComp.CreateInstance().showContent("水壶里水不够了，请从蓄水池取水");
                    m_n13.GetTransition("t1").Play();
                    return;
                }

                // Input is locked for the whole watering sequence so it cannot be started twice.
                touchable = false;
                m_n14.enabled = false;

                // Fallback unlock: if the pool request has not answered within 5 seconds, the
                // button and touch are re-enabled. A successful answer kills this sequence.
                Sequence waitSequence = DOTween.Sequence().AppendInterval(5f).AppendCallback(delegate()
               {
                   m_n14.enabled = true;
                   touchable = true;
               });
                // The watering animation runs only after the server deducts 10 from the kettle.
                // m_c2 switches to 4 during the animation, the sound plays one second in, and
                // m_n51's t0 plays once.
                AfterShuiHu(() =>
                {
                    waitSequence.Kill();
                    m_c2.selectedIndex = 4;
                    DOTween.Sequence().AppendInterval(1f).AppendCallback(delegate()
                   {
                       soundController.instance.PlayingSound("huasa");
                   });
                    m_n51.m_t0.Play(1, 0, delegate()
                   {
                       _inst.m_t2.Play();
                       m_c2.selectedIndex = 0;
                       // Stamina is requested only after the animation finishes. The water
                       // progress is evaluated only when that stamina step calls back, and input
                       // is unlocked at the same point.
                       AfterJiaoShuiAddTiLi(() =>
                      {
                          m_n14.enabled = true;
                          touchable = true;
                          // Tracks water given at the current grade and is compared with needwater
                          // for equality. With needwater 30, the third watering reaches 30; after
                          // 0.25 s the grade rises, the counter resets to 0, and the new grade's
                          // progress is shown.
                          Prefs.kettlechangedToPlant += 10;
                          WaterProperty property = getWaterProperty(AppConfig.gamedata.plant.type, AppConfig.gamedata.plant.grade);
                          if (property != null) {
                              if (property.needwater == Prefs.kettlechangedToPlant) {
                                  m_n17.updateWithProgressNeedWater(property.needwater, Prefs.kettlechangedToPlant);
                                  DOTween.Sequence().AppendInterval(0.25f).AppendCallback(delegate()
                                 {
                                     AppConfig.gamedata.plant.grade++;
                                     Prefs.kettlechangedToPlant = 0;
                                     WaterProperty temp = getWaterProperty(AppConfig.gamedata.plant.type, AppConfig.gamedata.plant.grade);
                                     if (temp != null) {
                                         m_n17.updateWithProgressNeedWater2(temp.needwater, Prefs.kettlechangedToPlant);
                                         // Persists the new grade. When the new grade's needwater
                                         // is 9999, a completion notice is shown and the progress
                                         // bar m_n17 is hidden.
                                         setplant(AppConfig.gamedata.plant.type, AppConfig.gamedata.plant.grade, delegate()
                                        {
                                            if (temp.needwater == 9999) {
                                                UI_noticePopComp.CreateInstance().showContent(string.Format("恭喜您,水果成熟了!当前等级为:{0}", AppConfig.gamedata.plant.grade));
                                                m_n17.visible = false;
                                            }
                                        });
                                     }
                                     else {
                                         // Reached when no water property exists for the new
                                         // grade; at this point the grade has already been
                                         // incremented locally.
                                         UI_noticePopComp.CreateInstance().showContent("错了");
                                     }
                                 });
                              }
                              else {
                                  m_n17.updateWithProgressNeedWater(property.needwater, Prefs.kettlechangedToPlant);
                              }
                          }
                      });
                       // The sound and spring effect start immediately after the stamina request
                       // is sent, without waiting for its answer.
                       soundController.instance.PlayingSound("Cure");
                       _inst.m_n86.visible = true;
                       _inst.m_n86.GetTransition("t0").Play(delegate()
                      {
                          _inst.m_n86.visible = false;
                      });
                   });
                });
            });
        }

        /// <summary>
        /// Adds one stamina point through the server unless the local value is already 20 or more.
        /// Both branches call callback, which is what unlocks watering in the caller.
        /// </summary>
        private void AfterJiaoShuiAddTiLi(System.Action callback)
        {
            if (AppConfig.gamedata.player.sprite >= 20) {
                UI_noticePopComp notice = UI_noticePopComp.CreateInstance();
                notice.showContent(string.Format("当前{0}体力已达上限!", AppConfig.gamedata.player.sprite));
                callback();
                return;
            }

            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("spritechanged", "+1");
            // The server answers with the new total and the applied change, and the local sprite
            // value is replaced by the server's total rather than incremented.
            requestData("api/savesprite", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                SpriteChange result = convertType<SpriteChange>(obj);
                AppConfig.gamedata.player.sprite = result.sprite;
                UI_noticePopComp notice = UI_noticePopComp.CreateInstance();
                notice.showContent(string.Format("浇水后获得{0}体力!当前体力为:{1}", result.spritechanged, AppConfig.gamedata.player.sprite));
                callback();
            });
        }

        /// <summary>
        /// Sends only the kettle delta of -10. The server returns the whole pool, and all four
        /// fields are copied locally before callback runs.
        /// </summary>
        private void AfterShuiHu(System.Action callback)
        {
            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("kettlechanged", "-10");
            requestData("api/savepool", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                Pool result = convertType<Pool>(obj);
                AppConfig.gamedata.pool.kettle = result.kettle;
                AppConfig.gamedata.pool.contain = result.contain;
                AppConfig.gamedata.pool.speed = result.speed;
                AppConfig.gamedata.pool.time = result.time;
                callback();
            });
        }

        /// <summary>
        /// Hides withdraw until the server reports whether it is open, then starts the account flow
        /// through ConfigWechatMoneyState.
        /// </summary>
        public void GameInit()
        {
            m_n9.enabled = false;
            m_n9.visible = false;

            requestData("apn/withdrawstatus", string.Empty, ConfigWechatMoneyState);
        }

        private void ConfigWechatMoneyState(Newtonsoft.Json.Linq.JObject obj)
        {
            // An is_open value of 0 hides the withdraw button; any other value shows it.
            int isOpen = obj.Value<int>("is_open");
            if (isOpen == 0) {
                // can not withdraw.
                m_n9.enabled = false;
                m_n9.visible = false;
            }
            else {
                // Can withdraw.
                m_n9.enabled = true;
                m_n9.visible = true;
            }

            // Without a stored passport the player is registered as a guest along with the device
            // IP, and the flow continues in OnNewStartGame; otherwise it goes straight to login.
            if (!PlayerPrefs.HasKey("Passport")) {
                System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
                data.Add("guest", true);
                data.Add("register_ip", AppConfig.GetIPAddress());
                requestData("apn/register", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnNewStartGame);
                return;
            }

            AppConfig.Log("已存在 passport");
            UpdateSessionKey();
        }

        /// <summary>
        /// Shared by the help button and the withdraw button; the url returned by the server is
        /// opened as an H5 page through wechatController.
        /// </summary>
        private void OnGetMoneyPageURL(Newtonsoft.Json.Linq.JObject obj)
        {
            string url = obj.Value<string>("url");
            wechatController.instance.showH5Page(url);
        }

        /// <summary>
        /// Stores the new passport so later launches take the login-only path, then logs in.
        /// </summary>
        private void OnNewStartGame(Newtonsoft.Json.Linq.JObject data)
        {
            string passport = data.Value<string>("passport");
            AppConfig.Log("new passport received");
            Prefs.Passport = passport;
            UpdateSessionKey();
        }

        /// <summary>
        /// Logs in with the passport. The response handler depends on whether a session key is
        /// already stored: OnGetSessionKey on first login, OnVerifySessionKey after that.
        /// </summary>
        private void UpdateSessionKey()
        {
            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("passport", Prefs.Passport);
            if (!PlayerPrefs.HasKey("sessionkey")) {
                requestData("apn/login", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetSessionKey);
            }
            else {
                requestData("apn/login", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnVerifySessionKey);
            }
        }

        /// <summary>
        /// First login: the key is stored right away and game config is fetched with it. willsave
        /// is set to the same key so the copy in OnGetGameConfig leaves it unchanged.
        /// </summary>
        private void OnGetSessionKey(Newtonsoft.Json.Linq.JObject obj)
        {
            AppConfig.Log("OnGetSessionKey");
            string sessionKey = obj.Value<string>("sessionkey");
            Prefs.sessionkey = sessionKey;

            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", sessionKey);
            requestData("apn/gameconfig", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetGameConfig);
            willsave = Prefs.sessionkey;
        }

        /// <summary>
        /// A different key from the server is held in willsave and used to fetch config, and only
        /// OnGetGameConfig writes it to Prefs. A matching key skips config and loads player info
        /// directly.
        /// </summary>
        private void OnVerifySessionKey(Newtonsoft.Json.Linq.JObject obj)
        {
            string sessionKey = obj.Value<string>("sessionkey");
            if (Prefs.sessionkey != sessionKey) {
                willsave = sessionKey;
                System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
                data.Add("sessionkey", sessionKey);
                requestData("apn/gameconfig", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetGameConfig);
            }
            else {
                UpdatePlayerInfo();
            }
        }

        /// <summary>
        /// Stores the plant and water property sections as JSON strings in Prefs, commits the
        /// pending session key, then continues to player info.
        /// </summary>
        private void OnGetGameConfig(Newtonsoft.Json.Linq.JObject obj)
        {
            GameConfig gameconfig = new GameConfig();
            gameconfig.plantproperty = obj.Value<object>("plantproperty");
            gameconfig.waterproperty = obj.Value<object>("waterproperty");
            Prefs.gameconfig = Newtonsoft.Json.JsonConvert.SerializeObject(gameconfig.plantproperty);
            Prefs.waterproperty = Newtonsoft.Json.JsonConvert.SerializeObject(gameconfig.waterproperty);
            Prefs.sessionkey = willsave;
            UpdatePlayerInfo();
        }

        /// <summary>
        /// Last request in the account flow; its response builds the game state and starts the
        /// game.
        /// </summary>
        private void UpdatePlayerInfo()
        {
            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            requestData("api/user/playerinfo", Newtonsoft.Json.JsonConvert.SerializeObject(data), OnGetPlayerInfo);
        }

        /// <summary>
        /// Replaces AppConfig.gamedata with a new object built from the response. Each section is
        /// converted through convertType before change handlers are attached; coin changes get two
        /// handlers, one for the main screen and one for the friend page.
        /// </summary>
        private void OnGetPlayerInfo(Newtonsoft.Json.Linq.JObject obj)
        {
            AppConfig.gamedata = new GameData();
            AppConfig.gamedata.guest = obj.Value<bool>("Guest");
            AppConfig.gamedata.wechat = convertType<WeChatData>(obj.Value<object>("wechat"));
            AppConfig.gamedata.player = convertType<Player>(obj.Value<object>("player"));
            AppConfig.gamedata.player.playerCoinChange += Player_playerCoinChange;
            AppConfig.gamedata.player.playerWaterChange += Player_playerWaterChange;
            AppConfig.gamedata.player.playerSpriteChange += Player_playerSpriteChange;
            AppConfig.gamedata.player.playerCoinChange += Friend_playerCoinChange;
            AppConfig.gamedata.plant = convertType<Plant>(obj.Value<object>("plant"));
            AppConfig.gamedata.plant.plantGradeChange += Plant_plantGradeChange;
            AppConfig.gamedata.pool = convertType<Pool>(obj.Value<object>("pool"));
            AppConfig.gamedata.pool.poolKettleChange += Pool_poolKettleChange;
            AppConfig.gamedata.needtime = convertType<Needtime>(obj.Value<object>("needtime"));
            AppConfig.gamedata.vip = convertType<Vip>(obj.Value<object>("vip"));
            StartGame();
        }

        /// <summary>
        /// Refreshes the grade reward and the look of m_n30, and hides the water progress bar at
        /// the final grade. If no property matches the current type and grade, nothing changes.
        /// </summary>
        private void Plant_plantGradeChange()
        {
            WaterProperty waterProperty = getWaterProperty(AppConfig.gamedata.plant.type, AppConfig.gamedata.plant.grade);
            if (waterProperty != null) {
                m_n7.setPlantGradeReward(waterProperty.rewardcoin, waterProperty.rewardwater);
                if (currentCanpicked()) {
                    m_n17.visible = false;
                }
                else {
                    m_n17.visible = true;
                }

                m_n30.updatePlantLook(AppConfig.gamedata.plant.type);
            }
        }

        /// <summary>
        /// Writes the kettle amount onto the watering button's label.
        /// </summary>
        public void Pool_poolKettleChange()
        {
            m_n14.m_n8.text = AppConfig.gamedata.pool.kettle.ToString();
        }

        /// <summary>
        /// Shows the coin balance and a money estimate of coin times 0.001 with two decimals; for
        /// example, 1500 coins shows 1.50.
        /// </summary>
        private void Player_playerCoinChange()
        {
            m_n6.m_n26.text = AppConfig.gamedata.player.coin.ToString();
            m_n6.m_n27.text = string.Format("约{0}元", string.Format("{0:F2}", AppConfig.gamedata.player.coin * 0.001f));
        }

        /// <summary>
        /// Mirrors the same balance and estimate into the coin widget on the friend page,
        /// m_n1.m_n2.m_n84.
        /// </summary>
        public void Friend_playerCoinChange()
        {
            m_n1.m_n2.m_n84.m_n26.text = AppConfig.gamedata.player.coin.ToString();
            m_n1.m_n2.m_n84.m_n27.text = string.Format("约{0}元", string.Format("{0:F2}", AppConfig.gamedata.player.coin * 0.001f));
        }

        private void Player_playerWaterChange()
        {
        }

        /// <summary>
        /// Pushes the current stamina into m_n38.
        /// </summary>
        private void Player_playerSpriteChange()
        {
            m_n38.setTiLi(AppConfig.gamedata.player.sprite);
        }

        /// <summary>
        /// Converts any object, such as a JObject from requestData or one of its values, into T by
        /// serialising it to JSON and deserialising that text.
        /// </summary>
        public T convertType<T>(System.Object obj)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(obj));
        }

        /// <summary>
        /// Applies the loaded player state to the screen and decides whether to start a new plant
        /// or continue the existing one.
        /// </summary>
        private void StartGame()
        {
            if (AppConfig.gamedata.wechat.nickname != string.Empty) {
                _inst.m_wechatName.text = AppConfig.gamedata.wechat.nickname;
            }

            if (AppConfig.gamedata.wechat.headimgurl != string.Empty) {
                // The head image is loaded by a coroutine running on wechatController's
                // MonoBehaviour.
                wechatController.instance.StartCoroutine(wechatController.instance.showPic(AppConfig.gamedata.wechat.headimgurl));
            }

            // The four handlers are called directly so the screen shows the loaded values without
            // waiting for a change event.
            Pool_poolKettleChange();
            Player_playerCoinChange();
            Plant_plantGradeChange();
            Player_playerSpriteChange();

            // Every 90 seconds, adds stored units to Prefs.Contain based on the seconds elapsed
            // since Prefs.LastOpenTime, capped at 120. A unit takes 180 seconds when pool.time is
            // 0 or less, and 90 seconds otherwise.
            Timers.inst.Add(90, 0, delegate(System.Object containTime)
           {
               if (AppConfig.gamedata.pool.time <= 0) {
                   // Integer division drops the remainder; LastOpenTime moves to now only when at
                   // least one unit is added.
                   int subTime = (int)(AppConfig.unixtime - System.Int64.Parse(Prefs.LastOpenTime)) / 180;
                   if (subTime >= 1) {
                       int temp = System.Int32.Parse(Prefs.Contain) + subTime;
                       if (temp >= 120) {
                           temp = 120;
                       }

                       Prefs.Contain = temp.ToString();
                       Prefs.LastOpenTime = AppConfig.unixtime.ToString();
                   }
               }
               else {
                   // For example, 400 seconds elapsed gives 400 / 90 = 4 units, so a Contain of 60
                   // becomes 64.
                   int subTime = (int)(AppConfig.unixtime - System.Int64.Parse(Prefs.LastOpenTime)) / 90;
                   if (subTime >= 1) {
                       int temp = System.Int32.Parse(Prefs.Contain) + subTime;
                       if (temp >= 120) {
                           temp = 120;
                       }

                       Prefs.Contain = temp.ToString();
                       Prefs.LastOpenTime = AppConfig.unixtime.ToString();
                   }
               }
           });

            // With no plant type, the empty-plot state is set up. The new-player guide, page 11,
            // is shown only when AppEnterSceneController reports no cache clear and the guide has
            // not been shown before.
            if (AppConfig.gamedata.plant.type == 0 && AppConfig.gamedata.plant.type == 0) {
                InitPlant();
                if (UnityEngine.Object.FindObjectOfType<AppEnterSceneController>().needClearCache) {
                    return;
                }

                if (!Prefs.newPlayerGuideShowed) {
                    m_c1.selectedIndex = 2;
                    m_n1.m_n81.Init();
                    m_n1.m_c1.selectedIndex = 11;
                }
            }
            else {
                // An existing plant restores its timers and progress and may show bugs.
                continuePlant();
                willShowBugs();
            }
        }

        /// <summary>
        /// Puts the screen in the no-plant state, with m_c2 at 1, and makes m_n36 open the plant
        /// chooser on page 1. On the first run it also seeds all stored player data.
        /// </summary>
        public void InitPlant()
        {
            m_n7.setPlantRewardTime("即将收获", "收获可得", "00:00:00");
            m_c1.selectedIndex = 0;
            m_c2.selectedIndex = 1;
            m_n36.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 1;
                m_n1.m_n72.Init();
            });

            // The Inited key marks that first-run seeding has already happened.
            if (!PlayerPrefs.HasKey("Inited")) {
                Prefs.Inited = "Inited";
                Prefs.newPlayerGuideShowed = false;
                // Setting both cooldown times to exactly timeToWait in the past makes the first
                // timer tick find 3601 > 3600 seconds elapsed, so both buttons unlock at once.
                Prefs.rabbitTime = (AppConfig.unixtime - timeToWait).ToString();
                Prefs.onlineTime = (AppConfig.unixtime - timeToWait).ToString();
                AppConfig.rabbitTime = System.Int64.Parse(Prefs.rabbitTime);
                AppConfig.onlineTime = System.Int64.Parse(Prefs.onlineTime);

                for (int i = 0; i < 7; i++) {
                    daylabellist.Add(new Daylabel() { dayindex = i, ischecked = false });
                }

                Prefs.QianDaoInfo = Newtonsoft.Json.JsonConvert.SerializeObject(daylabellist);
                // 86400 seconds puts the last sign-in time on the previous calendar day, so
                // aNewDay reports a new day on the next launch.
                Prefs.QianDaoLastTime = (AppConfig.unixtime - 86400).ToString();
                Prefs.Contain = "60";
                Prefs.LastOpenTime = AppConfig.unixtime.ToString();
                Prefs.fanfanLeTimes = AppConfig.fanfanLeTimes;
                Prefs.friendEveryDayTimes = AppConfig.friendEveryDayTimes;

                // The starting resources are saved one after another: 60 added to the kettle, then
                // m_n12.SavePool(50), then m_n12.InitSpeed, and only then is water progress shown.
                AddKettle(60, () =>
                {
                    m_n1.m_n12.SavePool(50, () =>
                    {
                        m_n1.m_n12.InitSpeed(() =>
                        {
                            needPlant02();
                        });
                    });
                });
            }
            else {
                // Later runs reload the cooldown times and the day labels stored during the first
                // run.
                AppConfig.rabbitTime = System.Int64.Parse(Prefs.rabbitTime);
                AppConfig.onlineTime = System.Int64.Parse(Prefs.onlineTime);
                daylabellist = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<Daylabel>>(Prefs.QianDaoInfo);
                needPlant02();
            }
        }

        /// <summary>
        /// Refreshes the water progress bar for the current plant.
        /// </summary>
        public void needPlant02()
        {
            updateNeedWaterProgress();
        }

        /// <summary>
        /// Resumes an existing plant. On a new calendar day the login panel is configured and the
        /// daily game and friend counts are refilled from AppConfig.
        /// </summary>
        public void continuePlant()
        {
            if (aNewDay()) {
                m_n1.configDenglu();
                Prefs.fanfanLeTimes = AppConfig.fanfanLeTimes;
                Prefs.friendEveryDayTimes = AppConfig.friendEveryDayTimes;
            }

            // 新的一天显示每日登录面板
            m_c1.selectedIndex = aNewDay() ? 2 : 0;
            AppConfig.rabbitTime = System.Int64.Parse(Prefs.rabbitTime);
            AppConfig.onlineTime = System.Int64.Parse(Prefs.onlineTime);
            // Harvest countdown equals the stored pick-up time minus the current clock; a time in
            // the past gives a negative value, which TimedOneSecond clamps to 0.
            AppConfig.gamedata.plant.time = (int)(System.Int64.Parse(Prefs.plantPickedUpTime) - AppConfig.unixtime);
            daylabellist = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<Daylabel>>(Prefs.QianDaoInfo);
            updateNeedWaterProgress();
        }

        /// <summary>
        /// Resets the plant to none. setplant ignores type 0 with grade 0, so this method posts to
        /// api/saveplant directly, and local state and the progress bar are cleared only after the
        /// server answers.
        /// </summary>
        public void reStartPlant(System.Action callback)
        {
            // A one-shot FairyGUI timer resets the labels and switches to the empty-plot view 1.5
            // seconds later.
            Timers.inst.Add(1.5f, 1, delegate(System.Object obj)
           {
               m_n7.setPlantRewardTime("即将收获", "收获可得", "00:00:00");
               m_n7.setPlantGradeReward(0, 0);
               m_c1.selectedIndex = 0;
               m_c2.selectedIndex = 1;
           });

            m_n36.onClick.Add(() =>
            {
                soundController.instance.PlayingSound("Tap");
                m_c1.selectedIndex = 2;
                m_n1.m_c1.selectedIndex = 1;
                m_n1.m_n72.Init();
            });

            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("type", 0);
            data.Add("grade", 0);
            requestData("api/saveplant", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                AppConfig.gamedata.plant.type = 0;
                AppConfig.gamedata.plant.grade = 0;
                AppConfig.gamedata.plant.time = 0;
                Prefs.plantPickedUpTime = "0";
                Prefs.kettlechangedToPlant = 0;
                m_n17.reset();
                callback();
            });
        }

        /// <summary>
        /// Shows watered versus needed for the current grade; if no property matches, the bar is
        /// left unchanged.
        /// </summary>
        public void updateNeedWaterProgress()
        {
            WaterProperty waterProperty = getWaterProperty(AppConfig.gamedata.plant.type, AppConfig.gamedata.plant.grade);

            if (waterProperty != null) {
                m_n17.updateWithProgressNeedWater(waterProperty.needwater, Prefs.kettlechangedToPlant);
            }
        }

        /// <summary>
        /// Shows the click-for-coins counter with one decimal and makes each click on m_n30 add to
        /// it.
        /// </summary>
        public void showAClickToReward()
        {
            m_n94.m_n96.text = string.Format("{0}金币/30金币", Prefs.clickCoin.ToString("0.0"));
            m_n94.visible = true;
            m_n30.onClick.Add(showAClickCallback);
        }

        /// <summary>
        /// Each click adds a random amount between 0.1 and 0.9, rounded to one decimal through
        /// string formatting; for example, 0.46 becomes 0.5.
        /// </summary>
        private void showAClickCallback()
        {
            GetTransition("t4").Play(1, 0, () =>
            {
            });
            float value = float.Parse(Random.Range(0.1f, 0.9f).ToString("0.0"));
            Prefs.clickCoin += value;
            UI_noticePopComp.CreateInstance().showContent(string.Format("增加{0}金币！", value));
            // At 30 the counter is pinned and touch is locked while a popup offers 30 coins or 60
            // coins.
            if (Prefs.clickCoin >= 30) {
                Prefs.clickCoin = 30;
                m_n94.m_n96.text = string.Format("{0}/30", Prefs.clickCoin.ToString("0.0"));
                touchable = false;

                UI_publicPopComp popup = UI_publicPopComp.CreateInstance();
                popup.showGet(1, string.Format("+{0}", 30), delegate()
               {
                   popup.m_c1.selectedIndex = 2;
                   // After the server confirms, touch is unlocked, the counter is cleared, the
                   // click handler is removed and clickCoinShowed is cleared, so willShowBugs goes
                   // back to rolling for bugs.
                   AddCoin(30, delegate()
                  {
                      touchable = true;
                      Prefs.clickCoin = 0.0f;
                      m_n94.visible = false;
                      m_n30.onClick.Remove(showAClickCallback);
                      effectGetCoin();
                      UI_noticePopComp.CreateInstance().showContent("恭喜获得30金币！");
                      Prefs.clickCoinShowed = false;
                  });
                   // The popup is removed immediately after the coin request is sent, without
                   // waiting for its response.
                   popup.RemoveUI();
               }, delegate()
               {
                   popup.m_c1.selectedIndex = 2;
                   AddCoin(60, delegate()
                  {
                      touchable = true;
                      Prefs.clickCoin = 0.0f;
                      m_n94.visible = false;
                      m_n30.onClick.Remove(showAClickCallback);
                      effectGetCoin();
                      UI_noticePopComp.CreateInstance().showContent("恭喜获得60金币！");
                      Prefs.clickCoinShowed = false;
                  });
                   popup.RemoveUI();
               });
                popup.m_c1.selectedIndex = 2;
            }
            else {
                m_n94.m_n96.text = string.Format("{0}金币/30金币", Prefs.clickCoin.ToString("0.0"));
            }
        }

        /// <summary>
        /// Plays the coin sound and the t1 animation on m_n70, hides the effect when the animation
        /// ends, then runs callback.
        /// </summary>
        public void effectGetCoin(System.Action callback)
        {
            soundController.instance.PlayingSound("getcoin");
            _inst.m_n70.visible = true;
            _inst.m_n70.GetTransition("t1").Play(() =>
           {
               _inst.m_n70.visible = false;
               callback();
           });
        }

        /// <summary>
        /// Same coin effect as the overload above, with no completion callback.
        /// </summary>
        public void effectGetCoin()
        {
            soundController.instance.PlayingSound("getcoin");
            _inst.m_n70.visible = true;
            _inst.m_n70.GetTransition("t1").Play(() =>
            {
                _inst.m_n70.visible = false;
            });
        }

        /// <summary>
        /// Sends the change as a signed string such as "+30". The local coin total is replaced by
        /// the server's answer, and callback runs only after that answer arrives.
        /// </summary>
        public void AddCoin(int coinchanged, System.Action callback)
        {
            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("coinchanged", string.Format("+{0}", coinchanged));
            requestData("api/savecoin", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                CoinChange result = _inst.convertType<CoinChange>(obj);
                AppConfig.gamedata.player.coin = result.coin;
                callback();
            });
        }

        /// <summary>
        /// Adds to the kettle through the server and copies all four pool fields from its answer
        /// before callback runs.
        /// </summary>
        public void AddKettle(int value, System.Action callback)
        {
            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("kettlechanged", string.Format("+{0}", value));
            requestData("api/savepool", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                Pool result = _inst.convertType<Pool>(obj);
                AppConfig.gamedata.pool.kettle = result.kettle;
                AppConfig.gamedata.pool.contain = result.contain;
                AppConfig.gamedata.pool.speed = result.speed;
                AppConfig.gamedata.pool.time = result.time;
                callback();
            });
        }

        /// <summary>
        /// Type 0 with grade 0 returns without a request and without calling callback. Otherwise
        /// the plant is saved, its look is updated and callback runs.
        /// </summary>
        public void setplant(int type, int grade, System.Action callback)
        {
            if (type == 0 && grade == 0) {
                return;
            }

            System.Collections.Generic.Dictionary<string, object> data = new System.Collections.Generic.Dictionary<string, object>();
            data.Add("sessionkey", Prefs.sessionkey);
            data.Add("type", type);
            data.Add("grade", grade);
            requestData("api/saveplant", Newtonsoft.Json.JsonConvert.SerializeObject(data), delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                m_n30.updatePlantLook(type);
                callback();
            });
        }

        /// <summary>
        /// Lookups use only the sign of type: any positive type maps to 1, while zero or negative
        /// maps to -1. For example, type 5 at grade 3 finds the first entry with type 1 and grade
        /// 3, and null is returned when none matches.
        /// </summary>
        public WaterProperty getWaterProperty(int type, int grade)
        {
            if (type > 0) {
                type = 1;
            }
            else {
                type = -1;
            }

            WaterProperty needOneWatertatus = null;
            foreach (WaterProperty obj in AppConfig.waterPropertyList) {
                if (obj.type == type && obj.grade == grade) {
                    needOneWatertatus = obj;
                    break;
                }
            }

            return needOneWatertatus;
        }

        /// <summary>
        /// The final grade is 10 for positive types and 8 for negative types; type 0 is never at
        /// its final grade.
        /// </summary>
        public bool currentCanpicked()
        {
            if (AppConfig.gamedata.plant.type > 0 && AppConfig.gamedata.plant.grade == 10) {
                return true;
            }

            if (AppConfig.gamedata.plant.type < 0 && AppConfig.gamedata.plant.grade == 8) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fetches the server time as a string; Init parses it into AppConfig.unixtime.
        /// </summary>
        public void updateUnixTime(System.Action<string> callback)
        {
            requestData("apn/getunixtime", string.Empty, delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                callback(obj.Value<string>("unixtime"));
            });
        }

        /// <summary>
        /// Compares calendar dates only, because both times are formatted to yyyy-MM-dd and parsed
        /// back. For example, a last sign-in at 23:59 and a current time of 00:01 the next day give
        /// a difference of 1 and return true.
        /// </summary>
        public bool aNewDay()
        {
            bool status = false;
            System.DateTime todayDate = System.DateTime.Parse(UnixTimeUtil.UnixTimeToDateTime((int)AppConfig.unixtime).ToString("yyyy-MM-dd"));
            System.DateTime lastDate = System.DateTime.Parse(UnixTimeUtil.UnixTimeToDateTime(int.Parse(Prefs.QianDaoLastTime)).ToString("yyyy-MM-dd"));
            System.TimeSpan ts = todayDate - lastDate;
            int differenceInDays = ts.Days;

            // A current date earlier than the stored one gives a negative difference and returns
            // false.
            if (differenceInDays >= 1) {
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Fetches the water property table and converts the response; Init stores its list in
        /// AppConfig.waterPropertyList, which getWaterProperty searches.
        /// </summary>
        public void getWaterProperty(System.Action<WaterPropertyCallback> callback)
        {
            requestData("apn/getwaterproperty", string.Empty, delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                callback(_inst.convertType<WaterPropertyCallback>(obj));
            });
        }

        /// <summary>
        /// Fetches the VIP table; Init stores its property list in AppConfig.vipPropertyList.
        /// </summary>
        public void getVipProperty(System.Action<VipPropertyCallback> callback)
        {
            requestData("apn/getvipproperty", string.Empty, delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                callback(_inst.convertType<VipPropertyCallback>(obj));
            });
        }

        /// <summary>
        /// Fetches the daily table; Init stores its property list in
        /// AppConfig.everyDayPropertyList.
        /// </summary>
        public void getEverydayProperty(System.Action<EveryDayPropertyCallback> callback)
        {
            requestData("apn/geteverydayproperty", string.Empty, delegate(Newtonsoft.Json.Linq.JObject obj)
            {
                callback(_inst.convertType<EveryDayPropertyCallback>(obj));
            });
        }

        /// <summary>
        /// Builds UIMain from the UIDoggame package; the cast succeeds only if that package object
        /// is bound to this class.
        /// </summary>
        public static UI_UIMain CreateInstance()
        {
            return (UI_UIMain)UIPackage.CreateObject("UIDoggame", "UIMain");
        }

        /// <summary>
        /// Binds controllers, children and transitions by position. Reordering children in the
        /// package would break these casts or point fields at the wrong objects.
        /// </summary>
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_c1 = GetControllerAt(0);
            m_c2 = GetControllerAt(1);
            m_n0 = (GImage)GetChildAt(0);
            m_n38 = (UI_giftBoxComp)GetChildAt(1);
            m_n30 = (UI_APlantComp)GetChildAt(2);
            m_n60 = (UI_worm)GetChildAt(3);
            m_n51 = (UI_kettlejiaoshui)GetChildAt(4);
            m_n70 = (UI_effectcoin)GetChildAt(5);
            m_n95 = (UI_effectSmoke)GetChildAt(6);
            m_n86 = (UI_effectspring)GetChildAt(7);
            m_n94 = (UI_clickToEarnCoins)GetChildAt(8);
            m_n6 = (UI_CoinInfo)GetChildAt(9);
            m_n7 = (UI_ClearBugInfo)GetChildAt(10);
            m_n8 = (UI_BtnKeFu)GetChildAt(11);
            m_n9 = (UI_BtnTiXian)GetChildAt(12);
            m_n10 = (UI_BtnRabbit)GetChildAt(13);
            m_n11 = (UI_BtnQianDao)GetChildAt(14);
            m_n12 = (UI_BtnTouJinBi)GetChildAt(15);
            m_n47 = (UI_BtnTouJinBi)GetChildAt(16);
            m_n13 = (UI_BtnTouJinBi)GetChildAt(17);
            m_n14 = (UI_BtnTouJinBi)GetChildAt(18);
            m_n42 = (UI_BtnOnline)GetChildAt(19);
            m_n43 = (UI_BtnHuiYuan)GetChildAt(20);
            m_wechatName = (GTextField)GetChildAt(21);
            m_wechatImg = (GLoader)GetChildAt(22);
            m_wechatArea = (GGraph)GetChildAt(23);
            m_n50 = (GGroup)GetChildAt(24);
            m_n17 = (UI_NeedWaterComp)GetChildAt(25);
            m_n36 = (UI_PlantComp)GetChildAt(26);
            m_n96 = (UI_PlantChengShuLeComp)GetChildAt(27);
            m_n27 = (UI_KillWormComp)GetChildAt(28);
            m_n31 = (UI_homeBoxComp)GetChildAt(29);
            m_n1 = (UI_loginBgComp)GetChildAt(30);
            m_t0 = GetTransitionAt(0);
            m_t2 = GetTransitionAt(1);
            m_t3 = GetTransitionAt(2);
            m_t4 = GetTransitionAt(3);
        }
    }
}
