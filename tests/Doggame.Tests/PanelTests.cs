/*
 * Drives the main-screen panels through the Game harness after the guide, tapping by dotted paths
 * of component names and child indexes. Each test checks both the bound UI state (m_ controllers,
 * texts, enabled flags) and the Prefs values the game saves. The features covered are check-in
 * cards, whack-a-mole, the online reward, the lucky wheel, friend visits, card flipping, VIP daily
 * coins and daily login stamina.
 */
using System.Linq;
using System.Text.RegularExpressions;
using FairyGUI;
using UIDoggame;
using Xunit;

namespace Doggame.Tests
{
    public class PanelTests
    {
        [Fact]
        public void CheckInPaysTodaysCardOnceAndKeepsTheOthersLocked()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n11");
            GList cards = game.main.m_n1.m_n62.m_n69;
            // Controller page 0 is today's card and 2 is a locked card; after a claim, today's
            // card moves to page 1.
            Assert.Equal(new[] { 0, 2, 2, 2, 2, 2, 2 }, cards.GetChildren().Select(c => ((UI_CardComp)c).m_c1.selectedIndex));
            game.Tap("UIMain.n1.n62.n69.0");
            // Claiming through the popup pays 200 coins and marks day 0 as checked in the saved
            // JSON. It also stamps QianDaoLastTime within two seconds of the game clock.
            game.Tap("publicPopComp.n21.n28", 2);
            Assert.Equal(200, game.account.coin);
            Assert.Equal(1, ((UI_CardComp)cards.GetChildAt(0)).m_c1.selectedIndex);
            Assert.Contains("\"dayindex\":0,\"ischecked\":true", Prefs.QianDaoInfo);
            Assert.InRange(AppConfig.unixtime - long.Parse(Prefs.QianDaoLastTime), 0, 2);
            // Tapping the claimed card again and then a locked card must open no popup.
            game.Tap("UIMain.n1.n62.n69.0");
            game.Tap("UIMain.n1.n62.n69.1");
            Assert.Null(game.Popup<UI_publicPopComp>());
        }

        [Fact]
        public void WhackAMoleHitPaysAndLocksTheButton()
        {
            using Game game = new Game().StartPastGuide();
            // The whack-a-mole button is awaited rather than assumed enabled at start.
            game.WaitUntil(() => game.main.m_n10.enabled);
            game.Tap("UIMain.n10", 2);
            game.Tap("UIMain.n1.n71.n71.n79.n81");
            Assert.Equal(1, game.main.m_n1.m_n71.m_c1.selectedIndex);
            game.Tap("UIMain.n1.n71.n90");
            // One hit pays 30 coins and returns to page 0. The button then stays disabled while
            // its countdown reads from 59:5x.
            Assert.Equal(30, game.account.coin);
            Assert.Equal(0, game.main.m_c1.selectedIndex);
            game.WaitUntil(() => game.main.m_n10.m_n2.text.StartsWith("59:5"));
            Assert.False(game.main.m_n10.enabled);
        }

        [Fact]
        public void OnlineRewardUnlocksWhenDueAndPaysDoubleByVideo()
        {
            using Game game = new Game().StartPastGuide();
            Assert.False(game.main.m_n42.enabled);
            // Real sleep must not move AppConfig.unixtime, so the game clock only advances while
            // the harness runs. The reward is then awaited until it unlocks.
            long unixtime = AppConfig.unixtime;
            System.Threading.Thread.Sleep(1500);
            Assert.Equal(unixtime, AppConfig.unixtime);
            game.WaitUntil(() => game.main.m_n42.enabled);
            game.Tap("UIMain.n42");
            game.Tap("UIMain.n1.n10.n65", 2);
            // The video claim pays onlineRewardCoinPerHour doubled, locks the button again and
            // saves AppConfig.onlineTime as text.
            Assert.Equal(AppConfig.onlineRewardCoinPerHour * 2, game.account.coin);
            Assert.False(game.main.m_n42.enabled);
            Assert.Equal(AppConfig.onlineTime.ToString(), Prefs.onlineTime);
        }

        [Fact]
        public void LuckyWheelTakesFiveStaminaAndPaysTheDraw()
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            game.Tap("UIMain.n38");
            Assert.True(game.main.m_n31.onStage);
            game.Tap("UIMain.n31.n11", 6);
            game.Tap("publicPopComp.n21.n22", 2);
            // Stamina ends at 0, so the starting stamina must equal the spin cost of five. The
            // draw leaves one of six (coin, kettle) pairs from a starting kettle of 60: coin 12,
            // 60 or 120 with kettle unchanged, or no coin with kettle at 70, 80 or 90.
            Assert.Equal(0, game.account.sprite);
            Assert.Contains((game.account.coin, game.account.kettle), new[] { (12, 60), (60, 60), (120, 60), (0, 70), (0, 80), (0, 90) });
            // A spin at zero stamina is refused with a notice instead of a popup.
            game.Tap("UIMain.n31.n11");
            Assert.Equal("一次转轮需要至少5个体力", game.Notice());
        }

        [Fact]
        public void FriendVisitPaysThePlantTapAndThreeDraws()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n12", 2);
            Assert.NotEqual(string.Empty, game.main.m_n1.m_n2.m_wechatName.text);
            Assert.Equal(1, game.main.m_n1.m_n2.m_wechatImg.texture.nativeTexture.width);
            game.Tap("UIMain.n1.n2.n76", 5);
            // The plant tap pays 10 to 50 coins and uses the first of four daily friend rewards
            // counted below.
            int visit = game.account.coin;
            Assert.InRange(visit, 10, 50);
            game.Tap("UIMain.n1.n2.n96");
            for (int draw = 0; draw < 3; draw++)
            {
                game.Tap("UIMain.n1.n2.n79.n11", 6);
                game.Tap("publicPopComp.n21.n22");
                Assert.Matches("^获得(60|12)金币！|获得(10|50)水！$", game.Notice());
            }
            // With the three draws used, a further spin opens no popup. friendEveryDayTimes ends
            // four below its allowance: one for the plant tap plus three draws.
            game.Tap("UIMain.n1.n2.n79.n11", 6);
            Assert.Null(game.Popup<UI_publicPopComp>());
            Assert.Equal(AppConfig.friendEveryDayTimes - 4, Prefs.friendEveryDayTimes);
            game.Tap("UIMain.n1.n2.n82");
            Assert.Equal(0, game.main.m_c1.selectedIndex);
        }

        [Fact]
        public void NextFriendCountsDownAndRefusesAtZero()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n12", 2);
            game.Tap("UIMain.n1.n2.n81", 2);
            // The first next-friend tap reports the full allowance left. Forcing the saved count
            // to 0 makes the next tap refuse.
            Assert.Equal($"还有{AppConfig.friendEveryDayTimes}次获奖机会", game.Notice());
            Prefs.friendEveryDayTimes = 0;
            game.Tap("UIMain.n1.n2.n81");
            Assert.Equal("今天次数已用完", game.Notice());
        }

        [Fact]
        public void CardFlipAddsEachOpenPairOnceAndPaysIt()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n47", 2);
            UI_fanfanleComp board = game.main.m_n1.m_n80;
            int pending = 0;
            // Rounds repeat, at most 20, until some pair has added coins. Each round opens all six
            // cards, then taps child 6.
            for (int round = 0; round < 20 && pending == 0; round++)
            {
                game.phone.Run(2);
                for (int i = 0; i < 6; i++)
                {
                    game.Tap("UIMain.n1.n80.n93." + i, 0.6f);
                    UI_fanfancardComp card = (UI_fanfancardComp)board.m_n93.GetChildAt(i);
                    // A card closes a pair when its coin value is nonzero and an odd number of
                    // earlier cards share it. For values 5, 5, 5, the second card adds 5 and the
                    // third adds nothing.
                    bool pairs = card._coin != 0 && board.m_n93.GetChildren().Take(i).Cast<UI_fanfancardComp>().Count(c => c._coin == card._coin) % 2 == 1;
                    pending += pairs ? card._coin : 0;
                }
                // The pending label n98 must equal the running sum after each round.
                Assert.Equal(pending.ToString(), board.m_n98.text);
                game.Tap("UIMain.n1.n80.n93.6", 3.5f);
            }
            game.Tap("publicPopComp.n21.n22", 2);
            // Collecting pays exactly the pending sum and uses one daily flip. With the count then
            // forced to 0, reopening is refused.
            Assert.Equal(pending, game.account.coin);
            Assert.Equal(AppConfig.fanfanLeTimes - 1, Prefs.fanfanLeTimes);
            Prefs.fanfanLeTimes = 0;
            game.Tap("UIMain.n1.n80.n95");
            game.Tap("UIMain.n47");
            Assert.Equal("今天次数已用完", game.Notice());
        }

        [Fact]
        public void VipPaysItsDailyCoinsOnceAndIsClosedAtLevelZero()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n43");
            // At level zero the claim button does not take a tap. After plantNum is set to 5, the
            // level-1 vipeveryday amount is paid once and the button disables.
            Assert.False(game.phone.Tap("UIMain.n1.n74.n75"));
            game.Tap("UIMain.n1.n74.n76");
            Prefs.plantNum = 5;
            game.Tap("UIMain.n43");
            game.Tap("UIMain.n1.n74.n75");
            Assert.Equal(AppConfig.vipPropertyList[1].vipeveryday, game.account.coin);
            Assert.False(game.main.m_n1.m_n74.m_n75.enabled);
            // Backdating the last VIP claim by a day and calling updateUI re-enables n90.
            Prefs.VipGetLastTime = (AppConfig.unixtime - 86400).ToString();
            game.main.m_n1.m_n74.updateUI();
            Assert.True(game.main.m_n1.m_n74.m_n90.enabled);
        }

        [Fact]
        public void DailyLoginGivesUpToFiveStaminaAndNotifiesAtTheCap()
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            // With check-in backdated a day and 17 stamina at restart, claiming adds only 3,
            // reaching the cap of 20.
            Prefs.QianDaoLastTime = (AppConfig.unixtime - 86400).ToString();
            game.account.sprite = 17;
            game.Restart();
            game.Tap("UIMain.n1.n1.n3");
            Assert.Equal(20, game.account.sprite);
            Assert.Equal("恭喜获得3体力!", game.Notice());
            Assert.Equal(0, game.main.m_c1.selectedIndex);
            // Reopening the login panel at full stamina only reports the cap.
            game.main.m_n1.configDenglu();
            game.main.m_c1.selectedIndex = 2;
            game.Tap("UIMain.n1.n1.n3");
            Assert.Equal("当前20体力已达上限!", game.Notice());
        }
    }
}
