/*
 * Covers game start. A first start registers once and sets up the account, saved data and main
 * screen with the guide open. A closed withdrawal hides the cash button. A restart reuses the
 * saved passport and continues the plant, and a backdated day refills the daily counts.
 */
using System.Collections.Generic;
using System.Threading;
using Newtonsoft.Json;
using UIDoggame;
using Xunit;

namespace Doggame.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartRegistersSetsUpThePlayerAndOpensTheGuide()
        {
            using Game game = new Game().Start();
            Assert.Equal(1, game.server.Registrations);
            Assert.Equal(game.account.passport, Prefs.Passport);
            Assert.Equal("0", game.Text("n6.n26"));
            Assert.Equal("60", game.Text("n14.n8"));
            // A new player starts with kettle 60, contain 50 and speed 20. The stamina page equals
            // sprite, and pages 2 and 11 show the guide.
            Assert.Equal((60, 50, 20), (game.account.kettle, game.account.contain, game.account.speed));
            Assert.Equal(game.account.sprite, game.main.m_n38.m_c1.selectedIndex);
            Assert.Equal(7, JsonConvert.DeserializeObject<List<Daylabel>>(Prefs.QianDaoInfo).Count);
            Assert.Equal(AppConfig.fanfanLeTimes, Prefs.fanfanLeTimes);
            Assert.True(game.main.m_n9.onStage && game.main.m_n9.enabled);
            Assert.Equal((2, 11), (game.main.m_c1.selectedIndex, game.main.m_n1.m_c1.selectedIndex));
            Assert.Equal(1, game.Logged("[Native] request_banner"));
            Assert.Equal(1, game.Logged("[Sound] play bgm"));
        }

        [Fact]
        public void ClosedWithdrawalHidesTheCashButton()
        {
            using Game game = new Game(withdrawOpen: false).Start();
            Assert.False(game.main.m_n9.onStage);
        }

        [Fact]
        public void ReturningStartReusesThePassportAndContinuesThePlant()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n36");
            game.Tap("UIMain.n1.n72.n72.n75", 3);
            int type = game.account.plantType;
            // The restart must not register again. The saved plant keeps its type, with its page
            // at abs(type) - 1 and time within ten seconds of 3600.
            game.Restart();
            Assert.Equal(1, game.server.Registrations);
            Assert.Equal(type, AppConfig.gamedata.plant.type);
            Assert.Equal(System.Math.Abs(type) - 1, game.main.m_n30.m_c1.selectedIndex);
            Assert.InRange(AppConfig.gamedata.plant.time, 3590, 3600);
            game.WaitUntil(() => game.Text("n7.n30").StartsWith("00:59:"));
            Assert.Equal(1, game.Logged("[Native] request_intel"));
        }

        [Fact]
        public void ANewDayResetsTheDailyCountsAndOffersTheLoginStamina()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n36");
            game.Tap("UIMain.n1.n72.n81.n75", 3);
            Prefs.fanfanLeTimes = 0;
            Prefs.friendEveryDayTimes = 0;
            Prefs.QianDaoLastTime = (AppConfig.unixtime - 86400).ToString();
            // Zeroed daily counts are refilled from AppConfig on restart, and the backdated
            // check-in makes the login panel appear.
            game.Restart();
            Assert.Equal(AppConfig.fanfanLeTimes, Prefs.fanfanLeTimes);
            Assert.Equal(AppConfig.friendEveryDayTimes, Prefs.friendEveryDayTimes);
            Assert.True(game.main.m_n1.m_n1.onStage);
        }
    }
}
