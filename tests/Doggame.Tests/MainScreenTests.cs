/*
 * Each test builds a Game, which is the game server in-process plus the phone on a fresh data
 * folder, both disposed by the using. It taps screen paths and runs the frame loop for the given
 * seconds, then checks the server's Account, the client's AppConfig.gamedata and Prefs, and the
 * UI_UIMain tree. Most tests start past the guide and reach a state, such as worms or a nearly
 * ripe plant, by setting Prefs, gamedata or controller pages directly. These are static and
 * shared, so the tests depend on the assembly setting in Game.cs that runs them one at a time.
 */
using System.Linq;
using UIDoggame;
using Xunit;

namespace Doggame.Tests
{
    public class MainScreenTests
    {
        [Fact]
        public void GuidePlantsWatersAndHarvestsForItsCoins()
        {
            using Game game = new Game().Start();
            // The guide's buttons are tapped in order; the second argument is how many seconds of
            // loop clock Game.Tap runs after each tap.
            game.Tap("UIMain.n1.n81.n105", 4);
            game.Tap("UIMain.n1.n81.n98", 7);
            game.Tap("UIMain.n1.n81.n107", 2);
            // The guide's pay is checked twice, once on the server's account and once on the
            // on-screen coin label, so both sides must agree on 2800.
            Assert.Equal(2800, game.account.coin);
            Assert.Equal("2800", game.Text("n6.n26"));
            Assert.True(Prefs.newPlayerGuideShowed);
            // Single() requires that exactly one report reached the server during the whole guide.
            Assert.Equal("TeachingGetCoin", (string)game.server.Reports.Single()["type"]);
            game.Tap("UIMain.n1.n81.n106", 4);
            Assert.Equal(0, game.main.m_c1.selectedIndex);
        }

        [Fact]
        public void LowSeedGrowsInAnHourAndGivesStamina()
        {
            using Game game = new Game().StartPastGuide();
            // "n72" is the left, low-grade seed in Plant.
            game.Plant("n72");
            Assert.True(game.account.plantType < 0);
            // The server's plant type must equal the client's gamedata type, and the new plant
            // starts at grade 1.
            Assert.Equal((game.account.plantType, 1), (AppConfig.gamedata.plant.type, game.account.plantGrade));
            Assert.Equal(5, game.account.sprite);
            Assert.Equal(5, game.main.m_n38.m_c1.selectedIndex);
            // The low seed counts down one hour, 3600 s; the range leaves a few seconds for the
            // countdown to tick while the taps run.
            Assert.InRange(AppConfig.gamedata.plant.time, 3595, 3600);
            // The ripe time is stored as unix seconds about an hour after now.
            Assert.InRange(long.Parse(Prefs.plantPickedUpTime) - AppConfig.unixtime, 3598, 3600);
        }

        [Fact]
        public void HighSeedAtFullStaminaOnlyNotifies()
        {
            using Game game = new Game().StartPastGuide();
            // Stamina is set to 20 on both the server and the client so that the two agree before
            // the high seed is planted.
            game.account.sprite = 20;
            AppConfig.gamedata.player.sprite = 20;
            game.Plant("n81");
            Assert.True(game.account.plantType > 0);
            Assert.Equal(20, game.account.sprite);
            Assert.Equal("当前20体力已达上限!", game.Notice());
            Assert.InRange(AppConfig.gamedata.plant.time, 14395, 14400);
        }

        [Fact]
        public void WateringUsesTheKettleGivesStaminaAndGrowsThePlant()
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            // With the kettle starting at 60, one watering takes 10 (60 to 50), adds 1 stamina (5
            // to 6) and raises the grade from 1 to 2.
            game.Tap("UIMain.n14", 4);
            Assert.Equal(50, game.account.kettle);
            Assert.Equal("50", game.Text("n14.n8"));
            Assert.Equal(6, game.account.sprite);
            Assert.Equal(2, game.account.plantGrade);
            Assert.Equal(0, Prefs.kettlechangedToPlant);
            // From grade 3 the water goes into kettlechangedToPlant (0 to 10) instead of raising
            // the grade, and label n17.n21 shows that count.
            AppConfig.gamedata.plant.grade = 3;
            game.Tap("UIMain.n14", 4);
            Assert.Equal(10, Prefs.kettlechangedToPlant);
            Assert.Equal(3, AppConfig.gamedata.plant.grade);
            Assert.Equal(("10", 1), (game.Text("n17.n21"), game.main.m_n17.m_c1.selectedIndex));
        }

        [Fact]
        public void WateringToTheLastGradeRipensThePlant()
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            // Grade 7 with 30 already poured means a single watering reaches grade 8, which ripens
            // the plant and hides m_n17.
            AppConfig.gamedata.plant.grade = 7;
            Prefs.kettlechangedToPlant = 30;
            game.Tap("UIMain.n14", 4);
            Assert.Equal(8, game.account.plantGrade);
            Assert.Equal("恭喜您,水果成熟了!当前等级为:8", game.Notice());
            Assert.False(game.main.m_n17.visible);
            // A second watering at grade 8 gets only the max-grade notice.
            game.Tap("UIMain.n14");
            Assert.Equal("水果已满级", game.Notice());
        }

        [Fact]
        public void WateringIsRefusedWithoutPlantWithWormsOrAnEmptyKettle()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n14");
            Assert.Equal("请点击铁铲，选一个种植", game.Notice());
            game.Plant();
            // m_c2 page 2 is the worm state. The worm test below loops until it reaches that page.
            game.main.m_c2.selectedIndex = 2;
            game.Tap("UIMain.n14");
            Assert.Equal("水果上面有虫子，不能浇水，请先驱虫", game.Notice());
            game.main.m_c2.selectedIndex = 0;
            // A client kettle of 5 is below the 10 one watering takes.
            AppConfig.gamedata.pool.kettle = 5;
            game.Tap("UIMain.n14");
            Assert.Equal("水壶里水不够了，请从蓄水池取水", game.Notice());
            // The server kettle stays at its starting 60, so none of the three refusals reached
            // the server.
            Assert.Equal(60, game.account.kettle);
        }

        // A returning player whose ripe plant's countdown is over.
        private static Game RipePlant()
        {
            // The server plant is set to grade 8 and the ripe time to now. Clearing
            // clickCoinShowed and setting bugShowed keep the tap popup and the worms out of the
            // way. Restart reopens the phone on the same data folder and server, and WaitUntil
            // then lets the countdown reach 0.
            Game game = new Game().StartPastGuide();
            game.Plant();
            game.account.plantGrade = 8;
            Prefs.plantPickedUpTime = AppConfig.unixtime.ToString();
            Prefs.clickCoinShowed = false;
            Prefs.bugShowed = true;
            game.Restart();
            game.WaitUntil(() => AppConfig.gamedata.plant.time == 0);
            return game;
        }

        [Fact]
        public void HarvestPaysTheGradesCoinsAndWaterAndResetsThePlant()
        {
            using Game game = RipePlant();
            // Grade 8 pays 160 coins and 40 water, so the kettle goes from 60 to 100, matching the
            // popup text.
            game.Tap("UIMain.n30", 3);
            Assert.Equal((160, 100), (game.account.coin, game.account.kettle));
            Assert.Equal((0, 0), (game.account.plantType, game.account.plantGrade));
            Assert.Equal(1, Prefs.plantNum);
            Assert.Equal("恭喜获得奖励:160金币，40水", game.Popup<UI_publicPopComp>().m_n5.m_n15.text);
            Assert.Equal(1, game.main.m_c2.selectedIndex);
        }

        [Fact]
        public void AfterAHarvestARestartShowsAnEmptyPlotThatGetsNoWorms()
        {
            using Game game = RipePlant();
            game.Tap("UIMain.n30", 3);
            // After the restart, m_n30 shows page 6 for the empty plot. Up to 200 BackToMain
            // calls, with bugShowed cleared, still leave page 1 instead of the worm page 2. The
            // seed button n36 stays on screen.
            game.Restart();
            Assert.Equal(6, game.main.m_n30.m_c1.selectedIndex);
            Prefs.bugShowed = false;
            for (int i = 0; i < 200; i++)
                game.main.BackToMain();
            Assert.Equal(1, game.main.m_c2.selectedIndex);
            Assert.True(game.main.m_n36.onStage);
        }

        [Fact]
        public void HarvestIsRefusedWhileWormsOrCountdown()
        {
            using Game game = RipePlant();
            game.main.m_c2.selectedIndex = 2;
            game.Tap("UIMain.n30");
            Assert.Equal("水果上面有虫子，请先驱虫", game.Notice());
            game.main.m_c2.selectedIndex = 0;
            // A countdown of 100 s blocks the harvest. The coin count of 0 shows that neither
            // refusal paid.
            AppConfig.gamedata.plant.time = 100;
            game.Tap("UIMain.n30");
            Assert.Equal("水果倒计时结束才成熟,现在还不能收获", game.Notice());
            Assert.Equal(0, game.account.coin);
        }

        [Theory]
        [InlineData("n22", 30)]
        [InlineData("n28", 60)]
        public void TapsOnThePlantEarnUpTo30ThenThePopupPays(string button, int coins)
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            game.Tap("UIMain.n30");
            // One tap on the plant adds between 0.1 and 0.9 to clickCoin. Starting from 29.95, the
            // next tap crosses 30 and opens publicPopComp.
            Assert.InRange(Prefs.clickCoin, 0.1f, 0.9f);
            Prefs.clickCoin = 29.95f;
            game.Tap("UIMain.n30");
            // Of the popup's buttons, n22 pays 30 and n28 pays 60. Either one closes the popup,
            // hides m_n94 and clears clickCoinShowed.
            game.Tap("publicPopComp.n21." + button, 2);
            Assert.Equal(coins, game.account.coin);
            Assert.False(game.main.m_n94.visible);
            Assert.False(Prefs.clickCoinShowed);
            Assert.Null(game.Popup<UI_publicPopComp>());
        }

        [Fact]
        public void WormsAppearOnReturnAndAVideoKillsThemFor30Coins()
        {
            using Game game = new Game().StartPastGuide();
            game.Plant();
            Prefs.clickCoinShowed = false;
            Prefs.plantNum = 1;
            // BackToMain is called until m_c2 reaches the worm page 2, for at most 200 tries.
            for (int i = 0; i < 200 && game.main.m_c2.selectedIndex != 2; i++)
                game.main.BackToMain();
            Assert.True(game.main.m_n60.onStage);
            game.Tap("UIMain.n27");
            // The phone's activity answers request_video with callback_video_success at once, so
            // the video pays its 30 coins within the 2 s run.
            game.Tap("UIMain.n1.n23.n24", 2);
            Assert.Equal(30, game.account.coin);
            Assert.True(Prefs.bugShowed);
            Assert.Equal((0, 5), (game.main.m_c1.selectedIndex, game.main.m_c2.selectedIndex));
            Assert.False(game.main.m_n60.onStage);
        }

        [Fact]
        public void ReservoirGivesItsWaterAndSpeedsUpByVideo()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n13");
            // The reservoir holds 60. Taking it raises the kettle from 60 to 120 and leaves
            // Contain at "0", so a second take gets the empty notice.
            Assert.Equal("60", game.Text("n1.n12.n52.n2"));
            game.Tap("UIMain.n1.n12.n55");
            Assert.Equal(120, game.account.kettle);
            Assert.Equal("0", Prefs.Contain);
            game.Tap("UIMain.n1.n12.n55");
            Assert.Equal("蓄水池内没有水", game.Notice());
            // The video speed-up sets the account speed to 40 and shows a countdown starting just
            // under four hours.
            game.Tap("UIMain.n1.n12.n57", 2);
            Assert.Equal(40, game.account.speed);
            Assert.Equal(1, game.main.m_n1.m_n12.m_c1.selectedIndex);
            Assert.StartsWith("剩余时间:03:59:5", game.Text("n1.n12.n60"));
        }

        [Fact]
        public void ReservoirFillsEvery90SecondsUpTo120()
        {
            using Game game = new Game().StartPastGuide();
            // LastOpenTime is moved 1800 s back and the reservoir starts at 100. Each 90 s of loop
            // clock adds 10, giving 110, then 120.
            Prefs.LastOpenTime = (AppConfig.unixtime - 1800).ToString();
            Prefs.Contain = "100";
            game.phone.Run(90);
            Assert.Equal("110", Prefs.Contain);
            Prefs.LastOpenTime = (AppConfig.unixtime - 1800).ToString();
            game.phone.Run(90);
            Assert.Equal("120", Prefs.Contain);
        }
    }
}
