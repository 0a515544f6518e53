/*
 * The Schedule part is tested from an ini at stage 3. The player photographs the train and then a
 * brake cylinder close up, takes the manifest at the control tower and returns to the shop.
 * Sessanta's messages guide each step in that order. Passing pays $50000 and writes HeistStage=4.
 * A second test checks that stage 4 survives a restart and that starting then leads to the finale.
 */
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class ScheduleTests
    {
        /// <summary>
        /// Aimed at for both photos. The map blip for it sits slightly apart, at (2636.33, 1427.96,
        /// 24.7).
        /// </summary>
        const string BrakeCylinder1 = "2636.39 1427.98 24.69";

        [Fact]
        public void PhotographTheTrainAndACylinderTakeTheScheduleAndDeliverIt()
        {
            var play = new Play("[MissionStage]\nHeistStage=3\n");
            // The first photo is taken from Y 1480, far from the cylinder, and counts as the train
            // photo. The second is taken beside the cylinder at (2630, 1428). Context at the tower
            // takes the manifest, and the player then returns to the shop entrance.
            string output = play.Run(Play.StartHeist + "goto 2637.54 1560 25.4; wait 5; goto 2637.54 1480 25.4; wait 5; "
                + "face " + BrakeCylinder1 + "; camera open; wait 120; camera close; wait 5; map; "
                + "goto 2630 1428 25; face " + BrakeCylinder1 + "; camera open; wait 120; camera close; wait 5; "
                + "goto 2618.37 1690 31.98; wait 2; press Context; wait 2; goto -168.91 -34.83 51.45; wait 5; state; quit");
            Assert.Contains("[notification] SESSANTA: Message from Sessanta: First off, ill need a photo of the train.", output);
            Assert.Contains("[notification] SESSANTA: Message from Sessanta: Good, now get a close up photo of the break Cylinders.", output);
            Assert.Contains("[map] Take Photo of Brake Cylinder, (2636.33, 1427.96, 24.7)", output);
            Assert.Contains("[notification] SESSANTA: Message from Sessanta: Their might be a manifest for the train hual, check the Control tower.", output);
            Assert.Contains("[notification] SESSANTA: Message from Sessanta: Thats all we need, return to the Autoshop.", output);
            Assert.Contains("[heist] passed: The ECU Job: Schedule take $50000", output);
            // Starting money of 50000 plus the 50000 take gives 100000.
            Assert.Contains("money=100000 ", output);
            Assert.Contains("HeistStage=4", play.Ini);
            Assert.DoesNotContain("[error]", output);
        }

        [Fact]
        public void StageFourIsKeptAcrossARestartAndStartsTheFinale()
        {
            var play = new Play("[MissionStage]\nHeistStage=4\n");
            // The restart comes before anything else, so the stage must come back from the ini.
            string output = play.Run("restart; " + Play.StartHeist + "wait 200; quit");
            Assert.Contains("\"PREP4_2\", true, \"FINALE4\", true", output);
            Assert.Contains("[subtitle] Go to the train route ~y~intercept point", output);
            Assert.Contains("HeistStage=4", play.Ini);
        }
    }
}
