/*
 * These tests cover the Impounded Car part, which starts from Play.StartHeist. The player fetches
 * tailgater2 from the police station while wanted and returns it to the shop. Passing pays $10000,
 * writes HeistStage=2 to the ini and marks PREP4_1 on the board. The last test runs in-process: it
 * calls EcuJobScript's outfit store and apply directly on peds created through the GTA API, with
 * no session involved.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class ImpoundedCarTests
    {
        /// <summary>
        /// After the part starts, the test waits 400 before moving the player.
        /// </summary>
        const string StartPart = Play.StartHeist + "wait 400; ";

        [Fact]
        public void RecoverTheCarLoseTheCopsAndDeliverIt()
        {
            var play = new Play();
            // The player visits the station, goes to the car and enters it, and state reports
            // wanted level 3 in tailgater2. The test then clears the wanted level and drives to
            // the shop entrance. It waits 400 for the outro cutscene and dismisses the pass screen
            // with FrontendAccept.
            string output = play.Run(StartPart + "goto -1150.16 -842.88 13.4; wait 5; goto -1113.95 -856.4 12.89; wait 5; enter; wait 5; state; wanted 0; wait 5; "
                + "goto -168.91 -34.83 51.45; wait 400; press FrontendAccept; wait 5; state; goto -1348.811 137.73 -96.12; wait 5; quit");
            Assert.Contains("[cutscene] tun_shop_int started", output);
            Assert.Contains("[cutscene] tun_shop_int ended", output);
            Assert.Contains("[subtitle] Go to the ~y~Vespucci Police Station", output);
            Assert.Contains("wanted=3 vehicle=tailgater2", output);
            Assert.Contains("[cutscene] tun_shop_ext started", output);
            Assert.Contains("[heist] passed: The ECU Job: Impounded Car take $10000", output);
            // Money starts at 50000 in these sessions, so adding the 10000 take gives 60000.
            Assert.Contains("money=60000 ", output);
            Assert.Contains("HeistStage=2", play.Ini);
            Assert.Contains("\"PREP4_1\", true, \"SCHEDULE\", \"PREP4_2\", false", output);
            Assert.DoesNotContain("[error]", output);
        }

        [Fact]
        public void DyingFailsThePartAndDismissingTheScreenCleansUp()
        {
            var play = new Play();
            // The near query before the fail screen is dismissed must still list the car. The
            // query after state must list nothing within 100 units.
            string output = play.Run(StartPart + "goto -1150.16 -842.88 13.4; wait 5; die; wait 5; near 100; press FrontendAccept; wait 5; state; near 100; quit");
            Assert.Contains("[heist] failed: The ECU Job : Sessanta's Car: You Died", output);
            // Only the output after the failure message is searched, so this checks the car still
            // exists while the fail screen shows.
            Assert.Contains("[near] tailgater2", output.Substring(output.IndexOf("[heist] failed")));
            Assert.DoesNotContain("[near] ", output.Substring(output.IndexOf("[state]")));
            Assert.DoesNotContain("HeistStage=2", play.Ini);
        }

        [Fact]
        public void ACopFacingJustEastOfNorthSeesThePlayerJustWestOfNorth()
        {
            // The cop faces heading 340 and the player stands at heading 18 from him, 38 degrees
            // off, inside the 43-degree cone.
            string output = new Play().Run(StartPart + "goto -1129.5 -836.5 13.4; wait 2s; near 40; quit");
            // The whole line, up to its newline, is pinned.
            Assert.Contains("[near] s_m_y_cop_01, (-1125.13, -850.06, 13.49), 300\n", output);
        }

        [Fact]
        public void OutfitStoredForASlotIsAppliedFromThatSlot()
        {
            Ped wearer = World.CreatePed(PedHash.FreemodeMale01, Vector3.Zero);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, wearer, 4, 7, 2, 0);
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, wearer, 11, 3, 1, 0);
            // Stores one "component_drawable_texture" string per component, 12 in all. Component 4
            // set above to drawable 7, texture 2 becomes "4_7_2".
            EcuJobScript.SetPedOutfitCutscene("MP_2", wearer);
            Assert.Equal(12, EcuJobScript.CutscenePed2Comp.Count);
            Assert.Equal("4_7_2", EcuJobScript.CutscenePed2Comp[4]);

            Ped other = World.CreatePed(PedHash.FreemodeMale01, Vector3.Zero);
            // The second ped is stored into a different slot, MP_9, so MP_2 still holds the first
            // ped's outfit when it is applied to the second ped.
            EcuJobScript.SetPedOutfitCutscene("MP_9", other);
            EcuJobScript.GetPedOutfitCutscene("MP_2", other);
            Assert.Equal(7, Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, other, 4));
            Assert.Equal(2, Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, other, 4));
            Assert.Equal(3, Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, other, 11));
            Assert.Equal(1, Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, other, 11));
        }
    }
}
