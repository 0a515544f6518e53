/*
 * The tests open the settings menu by calling a phone contact and move through it with frontend
 * presses, each in its own frame. They check the chosen location, a style bought with money and
 * the car lift. They also check that these settings persist in the ini and survive a restart. The
 * default ini is the one shipped in the scripts folder. Edited copies of it test values read at
 * start, including an out-of-range stage.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Resolved from the test run's working directory: five folders up, then scripts.
        /// </summary>
        static readonly string DefaultIni = File.ReadAllText(Path.Combine("..", "..", "..", "..", "..", "scripts", "GTAO_TheECUJob.ini"));

        /// <summary>Presses each control in its own frame.</summary>
        static string Press(params string[] controls) => string.Join("; ", controls.Select(c => "press " + c + "; wait 1"));

        /// <summary>
        /// The wait of 100 lets the call connect before any menu presses.
        /// </summary>
        const string OpenMenu = "call The ECU Job Settings; wait 100; ";
        // From the top of the menu: Style 3, its Purchase Style.
        static readonly string BuyStyle3 = Press("FrontendDown", "FrontendDown", "FrontendDown", "FrontendRight", "FrontendRight", "FrontendDown", "FrontendDown", "FrontendAccept");

        [Fact]
        public void MenuSetsLocationAndBuysStyleAndLiftAndTheyStayAfterRestart()
        {
            var play = new Play(DefaultIni);
            // Sets the location two steps right and makes a purchase, opens the map, buys style 3,
            // then climbs six rows and accepts again. From 1000000 to 65000 is 935000 spent. Style
            // 3 accounts for 275000 of it, so the other purchases take 660000.
            string output = play.Run(Play.EnterShop + "money 1000000; " + OpenMenu
                + Press("FrontendDown", "FrontendRight", "FrontendRight", "FrontendDown", "FrontendAccept", "FrontendUp", "FrontendUp") + "; map; "
                + BuyStyle3 + "; " + Press("FrontendUp", "FrontendUp", "FrontendUp", "FrontendUp", "FrontendUp", "FrontendUp", "FrontendAccept")
                + "; state; interior; restart; wait 2; map; quit");
            Assert.Contains("[menu] ECU Job: ", output);
            Assert.Contains("[map] The ECU Job : Autoshop, (493.23, -894.32, 24.73)", output);
            Assert.Contains("money=65000 ", output);
            string interior = output.Split('\n').First(l => l.StartsWith("[interior]"));
            Assert.Contains("entity_set_style_3,", interior);
            Assert.Contains("entity_set_car_lift_purchase,", interior);
            string ini = play.Ini;
            Assert.Contains("Location=2", ini);
            Assert.Contains("Style=3", ini);
            Assert.Contains("Lift=1", ini);
            // Searching only after the first [interior] line proves the location survives the
            // restart.
            string afterRestart = output.Substring(output.IndexOf("[interior]"));
            Assert.Contains("[map] The ECU Job : Autoshop, (493.23, -894.32, 24.73)", afterRestart);
            Assert.DoesNotContain("[error]", output);
        }

        /// <summary>
        /// Style 3 costs exactly 275000. That amount buys it and leaves 0, while one less buys
        /// nothing, keeps the money unchanged and leaves Style=4 in the ini.
        /// </summary>
        [Theory]
        [InlineData(275000, true)]
        [InlineData(274999, false)]
        public void StyleIsBoughtOnlyWithEnoughMoney(int money, bool bought)
        {
            var play = new Play(DefaultIni);
            string output = play.Run(Play.EnterShop + "money " + money + "; " + OpenMenu + BuyStyle3 + "; state; interior; quit");
            Assert.Contains("money=" + (bought ? 0 : money) + " ", output);
            Assert.Equal(bought, output.Contains("entity_set_style_3,"));
            Assert.Contains(bought ? "Style=3" : "Style=4", play.Ini);
        }

        [Fact]
        public void IniValuesAreReadAtStartAndAStageOutOfRangeIsWrittenBackAsOne()
        {
            // Location 4 must place the shop blip at its own coordinates, and difficulty 80 must
            // show in the menu. HeistStage=9 is out of range and must be written back as 1.
            var play = new Play(DefaultIni.Replace("Location=0", "Location=4").Replace("Mod_Difficulty=50", "Mod_Difficulty=80").Replace("HeistStage=1", "HeistStage=9"));
            string output = play.Run("wait 2; map; " + OpenMenu + "quit");
            Assert.Contains("[map] The ECU Job : Autoshop, (236.09, -1876.17, 25.39)", output);
            Assert.Contains(">Difficulty : <80%><", output);
            Assert.Contains("HeistStage=1", play.Ini);
        }
    }
}
