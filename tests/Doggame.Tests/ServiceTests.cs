/*
 * Exercises the services behind the main screen through the Game harness. These cover cash and
 * help links, WeChat login, the loading and lock overlay, sound, ads, analytics, rating, component
 * helper bindings and logging. Native, URL, sound and analytics calls appear as prefixed lines in
 * the harness log. Logged counts them, so most assertions are on how many times a call was made.
 */
using System;
using ETModel;
using FairyGUI;
using UIDoggame;
using UnityEngine;
using Xunit;

namespace Doggame.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void CashButtonAsksAGuestToBindWechatThenOpensTheMoneyPage()
        {
            using Game game = new Game().StartPastGuide();
            // A guest gets the WeChat login popup instead of the page. Once isGuest is 0, the same
            // tap opens money.html with the saved sessionkey.
            game.Tap("UIMain.n9");
            Assert.NotNull(game.Popup<UI_UILoginWechat>());
            game.Tap("UILoginWechat.btnClose");
            Assert.Null(game.Popup<UI_UILoginWechat>());
            Prefs.isGuest = 0;
            game.Tap("UIMain.n9");
            Assert.Equal(1, game.Logged("[OpenURL] " + game.server.BaseUrl + "money.html?sessionkey=" + Prefs.sessionkey));
        }

        [Fact]
        public void HelpButtonOpensTheHelpPage()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n8");
            Assert.Equal(1, game.Logged("[OpenURL] " + game.server.BaseUrl + "help.html"));
        }

        [Fact]
        public void WechatLoginBindsThePlayerAndShowsNameAndPicture()
        {
            using Game game = new Game().StartPastGuide();
            // Login makes one native WeChat request, clears the guest flag and shows the returned
            // nickname and a picture. It then removes both the popup and any waitPane overlay.
            game.Tap("UIMain.wechatArea");
            game.Tap("UILoginWechat.n56", 2);
            Assert.Equal(1, game.Logged("[Native] request_android_wechatLogin"));
            Assert.False(game.account.guest);
            string name = (string)game.account.wechat["nickname"];
            Assert.Equal((0, name), (Prefs.isGuest, game.main.m_wechatName.text));
            Assert.Equal(1, game.main.m_wechatImg.texture.nativeTexture.height);
            Assert.Null(game.Popup<UI_UILoginWechat>());
            Assert.DoesNotContain(GRoot.inst.GetChildren(), c => c.name == "waitPane");
            // A second tap only reports that WeChat is already bound. The name is still shown
            // after restart.
            game.Tap("UIMain.wechatArea");
            Assert.Equal("您已经成功绑定微信了！", game.Notice());
            game.Restart();
            Assert.Equal(name, game.main.m_wechatName.text);
        }

        [Fact]
        public void LoadingShowsForThreeSecondsAndLockingStaysUntilUnlocked()
        {
            using Game game = new Game().StartPastGuide();
            // Hiding and showing again restarts the timer. The pane is still up 2 seconds after
            // the second show and gone after 3.1.
            LoadingCanvasController.instance.showLoading();
            Assert.Contains(GRoot.inst.GetChildren(), c => c.name == "waitPane");
            game.phone.Run(2);
            LoadingCanvasController.instance.hideLoading();
            LoadingCanvasController.instance.showLoading();
            game.phone.Run(2);
            Assert.Contains(GRoot.inst.GetChildren(), c => c.name == "waitPane");
            game.phone.Run(1.1f);
            Assert.DoesNotContain(GRoot.inst.GetChildren(), c => c.name == "waitPane");
            // LockScreen keeps the pane past that timeout with its c1 on page 1, and UnlockScreen
            // disposes it. The same holds when LockScreen follows showLoading.
            LoadingCanvasController.instance.LockScreen();
            game.phone.Run(4);
            GComponent pane = (GComponent)GRoot.inst.GetChild("waitPane");
            Assert.Equal(1, pane.GetController("c1").selectedIndex);
            LoadingCanvasController.instance.UnlockScreen();
            Assert.True(pane.isDisposed);
            LoadingCanvasController.instance.showLoading();
            LoadingCanvasController.instance.LockScreen();
            game.phone.Run(4);
            Assert.Equal(1, ((GComponent)GRoot.inst.GetChild("waitPane")).GetController("c1").selectedIndex);
        }

        [Fact]
        public void MusicPlaysOnceAndEffectsPlayOnlyKnownNamesWhileOn()
        {
            using Game game = new Game().StartPastGuide();
            soundController sounds = soundController.instance;
            // BGM is logged once; the toggles only stop and resume the bgm source.
            sounds.PlayBGM();
            Assert.Equal(1, game.Logged("[Sound] play bgm"));
            sounds.toggleStopBGM();
            Assert.False(sounds.bgmSound.isPlaying);
            sounds.togglePlayBGM();
            Assert.True(sounds.bgmSound.isPlaying);
            // An effect is logged only for a known name while soundIsOn is true. An unknown name
            // logs nothing with sound on, and a known name logs nothing with sound off.
            sounds.PlayingSound("nosuchsound");
            sounds.soundIsOn = false;
            sounds.PlayingSound("getwater");
            Assert.Equal(0, game.Logged("[Sound] nosuchsound") + game.Logged("[Sound] getwater"));
            sounds.soundIsOn = true;
            sounds.PlayingSound("getwater");
            Assert.Equal(1, game.Logged("[Sound] getwater"));
        }

        [Fact]
        public void RewardedVideoPaysOnceAndFeedAdsFollowThePopups()
        {
            using Game game = new Game().StartPastGuide();
            int paid = 0;
            // The reward callback runs once, when the success callback arrives after the request.
            adController.instance.request_video(() => paid++);
            game.phone.Run(0.1f);
            adController.instance.callback_video_success();
            Assert.Equal(1, paid);
            // The check-in popup requests a feed ad. Closing it with n26 and claiming through n22
            // each remove the ad once.
            game.Tap("UIMain.n11");
            game.Tap("UIMain.n1.n62.n69.0");
            Assert.Equal(1, game.Logged("[Native] request_xinxiliu"));
            game.Tap("publicPopComp.n21.n26");
            Assert.Equal(1, game.Logged("[Native] remove_xinxiliu"));
            game.Tap("UIMain.n1.n62.n69.0");
            game.Tap("publicPopComp.n21.n22", 2);
            Assert.Equal(2, game.Logged("[Native] remove_xinxiliu"));
        }

        [Fact]
        public void EveryFourthNextFriendShowsAnInterstitial()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n12", 2);
            // Four next-friend taps yield exactly one interstitial request.
            for (int i = 0; i < 4; i++)
                game.Tap("UIMain.n1.n2.n81", 2);
            Assert.Equal(1, game.Logged("[Native] request_intel"));
        }

        [Fact]
        public void AnalyticsStartOnAndroidAndRatingAsksThePhone()
        {
            using Game game = new Game().StartPastGuide();
            // Startup logs analytics start with this key and the Android channel. Events and the
            // rating request go through the same log.
            Assert.Equal(1, game.Logged("[Umeng] start YOUR_UMENG_APP_KEY channel Android"));
            umengController.instance.UmengEvent("harvest");
            Assert.Equal(1, game.Logged("[Umeng] event harvest"));
            rateController.instance.rateInUnity();
            Assert.Equal(1, game.Logged("[Native] rateme"));
        }

        [Fact]
        public void ComponentHelpersClickSwitchAndDrag()
        {
            using Game game = new Game().StartPastGuide();
            UI_fanfancardComp card = UI_fanfancardComp.CreateInstance();
            card.name = "card";
            int clicks = 0;
            string switched = string.Empty, dropped = null;
            // Each click toggles c1 between pages 1 and 0 and reports on or off. Drag move starts
            // the selected transition and drag end stops it. A drop reports the dropped object's
            // name, then the target's.
            ComponentEx.stateBangdingClicked(card, () => clicks++);
            ComponentEx.stateBangdingSwitched(card, on => switched += on ? "on " : "off ");
            ComponentEx.stateBangdingSelected(card, (from, to) => dropped = from + ">" + to);
            card.onClick.Call();
            Assert.Equal((1, "on ", 1), (clicks, switched, card.m_c1.selectedIndex));
            card.onClick.Call();
            Assert.Equal(("on off ", 0), (switched, card.m_c1.selectedIndex));
            card.onDragMove.Call();
            game.phone.Run(2);
            Assert.True(card.GetTransition("selected").playing);
            card.onDragEnd.Call();
            Assert.False(card.GetTransition("selected").playing);
            card.onDrop.Call(new GImage { name = "seed" });
            Assert.Equal("seed>card", dropped);
        }

        [Fact]
        public void LogLevelsReachTheConsoleButInfo()
        {
            using Game game = new Game().StartPastGuide();
            // Trace and Debug reach the log as bare text. Warning and Error carry prefixes, an
            // exception logs as type and message, and Info writes nothing.
            Log.Trace("trace line");
            Log.Debug("debug line");
            Log.Warning("warning line");
            Log.Error("error line");
            Log.Error(new InvalidOperationException("thrown line"));
            Log.Info("info line");
            Assert.Equal(2, game.phone.log.FindAll(l => l == "trace line" || l == "debug line").Count);
            Assert.Equal(1, game.Logged("[Warning] warning line"));
            Assert.Equal(1, game.Logged("[Error] error line"));
            Assert.Equal(1, game.Logged("[Error] System.InvalidOperationException: thrown line"));
            Assert.Equal(0, game.Logged("info line"));
        }
    }
}
