/*
 * Each test drives a scripted session through Play.Run, which sends the commands to the game host
 * and returns everything it printed. The test then asserts on tagged output lines such as [help],
 * [state], [menu] and [scaleform]. Play.EnterShop must come first, since the locker, board and
 * exit marker are reached only from inside the shop. AtLocker, HealthPack and Grenade are shared
 * positions: the player stands at AtLocker and then uses face to aim at one piece of gear.
 */
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class AutoshopTests
    {
        /// <summary>
        /// Ends in "; " so it can be joined straight onto the next command.
        /// </summary>
        const string AtLocker = "goto -1349.88 146.98 -100.19; ";
        const string HealthPack = "-1348.4619 145.43317 -99.29005";
        const string Grenade = "-1350.9185 145.4572 -99.325294";

        [Fact]
        public void EnterUseBoardAndLockerThenExit()
        {
            // Enters the shop and visits the start marker without pressing there. At the locker it
            // deals 150 damage, aims at the health pack and takes it. It then aims at the gun
            // locker, steps down from Pistol to MicroSMG and accepts. Finally it cancels the menu
            // and leaves by the exit marker.
            string output = new Play().Run(Play.EnterShop + "state; goto -1348.811 137.73 -96.12; wait 200; "
                + AtLocker + "damage mp_m_freemode_01 150; face " + HealthPack + "; wait 2; press Context; wait 2; state; "
                + "face -1349.88 150 -99.5; wait 2; press Context; wait 2; press FrontendDown; wait 1; press FrontendAccept; wait 2; state; press FrontendCancel; wait 2; "
                + "goto -1358.061 167.81 -99.80; wait 2; press Context; wait 5; state; quit");
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ Enter Auto Shop", output);
            Assert.Contains("[screen] fade out", output);
            Assert.Contains("[state] pos=(-1358.06, 167.81, -99.8)", output);
            Assert.Contains("[scaleform] AUTO_SHOP_BOARD SHOW_BLANK_SCREEN()", output);
            // Play was created without an ini here, so every stage flag on the board is false.
            Assert.Contains("\"TRAIN INVENTORY\", \"PREP4_1\", false, \"SCHEDULE\", \"PREP4_2\", false, \"FINALE4\", false", output);
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ to Pickup 200 Health", output);
            // The trailing space keeps a value such as 2000 from matching.
            Assert.Contains("health=200 ", output);
            Assert.Contains("[menu] Gunlocker: >Pistol< | MicroSMG", output);
            Assert.Contains("weapons=MicroSMG:250", output);
            // After using the exit marker the player is back at the entrance position used by
            // EnterShop.
            Assert.Contains("[state] pos=(-168.91, -34.83, 51.45)", output);
            Assert.DoesNotContain("[error]", output);
        }

        /// <summary>
        /// Each row expects the aimed-at item to be given and the other to stay untouched. With the
        /// health pack the weapons list stays empty, shown by the line break straight after
        /// "weapons=". With the grenade, health stays at 50 after the 150 damage.
        /// </summary>
        [Theory]
        [InlineData(HealthPack, "health=200 ", "weapons=\n")]
        [InlineData(Grenade, "Grenade:10", "health=50 ")]
        public void TheGearAimedAtIsTheGearTaken(string target, string given, string unchanged)
        {
            string output = new Play().Run(Play.EnterShop + AtLocker + "damage mp_m_freemode_01 150; face " + target + "; wait 2; press Context; wait 2; state; quit");
            Assert.Contains(given, output);
            Assert.Contains(unchanged, output);
            Assert.DoesNotContain("[menu] Gunlocker", output);
        }

        /// <summary>
        /// The first goto stops about 8.9 units east of the entrance at x -168.91, so pressing
        /// Context there must neither fade nor move the player. The exit marker is then tried
        /// without having entered, and it must neither show a prompt nor move the player.
        /// </summary>
        [Fact]
        public void ExitMarkerWorksOnlyAfterEnteringAndEntranceOnlyWhenClose()
        {
            string output = new Play().Run("goto -160 -34.83 51.45; wait 2; press Context; wait 5; state; "
                + "goto -1358.061 167.81 -99.80; wait 2; press Context; wait 5; state; quit");
            Assert.DoesNotContain("[screen] fade out", output);
            Assert.Contains("[state] pos=(-160, -34.83, 51.45)", output);
            Assert.Contains("[state] pos=(-1358.06, 167.81, -99.8)", output);
            Assert.DoesNotContain("Exit Auto Shop", output);
        }
    }
}
