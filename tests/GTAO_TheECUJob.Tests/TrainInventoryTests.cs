/*
 * Plays scripted runs of the train inventory stage through Play, starting from ini text set to
 * heist stage 2, and checks the tagged output lines. One test plays the whole stage through to
 * payment, while the theories vary the photo attempt and the spot the player walks to.
 */
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class TrainInventoryTests
    {
        /// <summary>
        /// Given to Play as ini content; the full run then expects HeistStage=3 in play.Ini.
        /// </summary>
        const string Stage2 = "[MissionStage]\nHeistStage=2\n";
        const string StartPart = Play.StartHeist + "goto -162.27 -2365.40 10.9; wait 40; ";
        // With --seed 1 the manifest clipboard lies at the rear of the ship and the bag at the front.
        const string AtClipboard = "goto -222.5 -2363.55 25.83; face -225.96 -2363.55 25.83; wait 2; ";

        [Fact]
        public void PhotographTheManifestTakeTheBagAndReturn()
        {
            var play = new Play(Stage2);
            string output = play.Run(StartPart + "near 200; " + AtClipboard + "camera open; wait 120; camera close; wait 5; map; wait 31s; "
                + "goto -90.16 -2371.9 14.46; wait 2; press Context; wait 2; goto -168.91 -34.83 51.45; wait 5; state; quit");
            Assert.Contains("[near] tr_prop_tr_clipboard_tr_01a, (-225.96, -2363.55, 25.83)", output);
            Assert.Contains("[subtitle] Close your Phone and wait for a text from ~c~Sessanta.", output);
            // Splitting on the marker gives one more piece than there are matches, so this asserts
            // exactly three enemy vehicle map entries.
            Assert.Equal(3, output.Split(new[] { "[map] Enemy Vehicle" }, System.StringSplitOptions.None).Length - 1);
            Assert.Contains("[subtitle] Steal the ~g~cutting saw", output);
            Assert.Contains("[heist] passed: The ECU Job: Train Inventory take $50000", output);
            // The trailing space stops a larger balance such as 1000000 from matching.
            Assert.Contains("money=100000 ", output);
            Assert.Contains("HeistStage=3", play.Ini);
            Assert.DoesNotContain("[error]", output);
        }

        /// <summary>
        /// Open time must be unbroken: 120 frames facing the clipboard counts, 90 does not, facing
        /// x -215 misses it, and 60 plus 60 split by PhoneCancel fails even though they add up to
        /// 120.
        /// </summary>
        [Theory]
        [InlineData("face -225.96 -2363.55 25.83; camera open; wait 120", true)]
        [InlineData("face -225.96 -2363.55 25.83; camera open; wait 90", false)]
        [InlineData("face -215 -2363.55 25.83; camera open; wait 120", false)]
        [InlineData("face -225.96 -2363.55 25.83; camera open; wait 60; press PhoneCancel; wait 60", false)]
        public void APhotoCountsOnlyAfterHundredFramesOpenWithTheManifestOnScreen(string photo, bool taken)
        {
            string output = new Play(Stage2).Run(StartPart + AtClipboard + photo + "; quit");
            Assert.Equal(taken, output.Contains("Close your Phone"));
        }

        [Theory]
        [InlineData("-255.47 -2359.79 9.31", "300")]
        [InlineData("-241.13 -2373.73 9.31", "150")]
        public void AGuardThatSeesThePlayerIsAlerted(string spot, string health)
        {
            string output = new Play(Stage2).Run(StartPart + "goto " + spot + "; wait 2s; near 40; quit");
            // The trailing newline pins the health field exactly; the guard is reported at the
            // same position from both spots, but the expected health differs.
            Assert.Contains("[near] s_m_y_blackops_01, (-248.3, -2366.76, 9.31), " + health + "\n", output);
        }
    }
}
