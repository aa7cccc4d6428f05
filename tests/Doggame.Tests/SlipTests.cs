/*
 * Covers two edge cases. A second tap on an open flip card leaves its number and the flip count
 * unchanged. A claimed hourly reward stays locked until AppConfig.unixtime moves forward an hour.
 */
using UIDoggame;
using Xunit;

namespace Doggame.Tests
{
    public class SlipTests
    {
        [Fact]
        public void TappingAnOpenCardLeavesItsNumber()
        {
            using Game game = new Game().StartPastGuide();
            game.Tap("UIMain.n47", 2);
            UI_fanfancardComp card = (UI_fanfancardComp)game.main.m_n1.m_n80.m_n93.GetChildAt(0);
            game.Tap("UIMain.n1.n80.n93.0", 0.6f);
            string shown = card.m_n91.text;
            game.Tap("UIMain.n1.n80.n93.0", 0.6f);
            Assert.Equal(shown, card.m_n91.text);
            Assert.Equal("能翻5次", game.main.m_n1.m_n80.m_n96.text);
        }

        [Fact]
        public void AClaimLocksTheHourlyRewardForOneHour()
        {
            using Game game = new Game().StartPastGuide();
            game.WaitUntil(() => game.main.m_n42.enabled);
            game.Tap("UIMain.n42");
            game.Tap("UIMain.n1.n10.n7", 2);
            game.WaitUntil(() => game.main.m_n42.m_n3.text.StartsWith("59:5"));
            Assert.False(game.main.m_n42.enabled);
            // Moving the game clock 3600 seconds forward is enough to unlock the reward again.
            AppConfig.unixtime += 3600;
            game.WaitUntil(() => game.main.m_n42.enabled);
        }
    }
}
