/*
 * The finale is tested from an ini at stage 4. ToTheTrain drives to the intercept point. Each
 * DestroyCylinder deals 1000 damage to one brake cylinder prop, and stopping the train takes four
 * of them. Once the train stops, containers on the freight cars are cut open and two ECUs are
 * taken from them. The Play seed decides which cars hold the ECUs, so container positions in these
 * tests hold for the seed used. Passing pays $172000 and resets HeistStage to 1.
 */
using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class RobberyTests
    {
        const string Stage4 = "[MissionStage]\nHeistStage=4\n";
        /// <summary>
        /// StartHeist at stage 4 launches the finale directly. The two gotos with long waits bring
        /// the player to the train route.
        /// </summary>
        const string ToTheTrain = Play.StartHeist + "goto 560.5 3183.63 41.6; wait 30; goto 70 3406.86 48.7; wait 30; ";
        const string DestroyCylinder = "damage tr_prop_tr_break_dev_01a 1000; wait 2; ";

        /// <summary>Opens the container whose lock is at lockY and picks up the ECU at ecuY (seed 1: the first container of the first and third freight cars).</summary>
        static string OpenAndPickUp(string lockY, string ecuY) => "goto 54.76 " + lockY + " 49.57; wait 2; press Context; wait 300; goto 54.91 " + ecuY + " 49.77; wait 2; press Context; wait 5; ";

        [Fact]
        public void StopTheTrainTakeBothEcusAndDeliverThemToKdj()
        {
            var play = new Play(Stage4);
            // Stops the train and loots both containers. The test then opens the map, drives to
            // the drop-off and waits 430 for the drop cutscene. It dismisses the pass screen and
            // re-enters the shop to check the prompts work again.
            string output = play.Run(ToTheTrain + DestroyCylinder + DestroyCylinder + DestroyCylinder + DestroyCylinder + "wait 700; "
                + OpenAndPickUp("3388.5", "3391.32") + OpenAndPickUp("3308.5", "3311.32") + "wait 30; map; goto -275.02 -768.53 32.94; wait 430; state; press FrontendAccept; wait 5; " + Play.EnterShop + "quit");
            Assert.Contains("[map] Merryweather Train", output);
            Assert.Contains("[notification] SESSANTA: Message from Sessanta: Take out the break Cylinders to stop the train.", output);
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ to break lock", output);
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ to Pickup ECU", output);
            Assert.Contains("You got em both?", output);
            Assert.Contains("[map] Reach Destination, (-275.02, -768.53, 32.94)", output);
            Assert.Contains("[cutscene] tunf_drp_bag started", output);
            Assert.Contains("[heist] passed: The ECU Job: The Robbery take $172000", output);
            // Starting money of 50000 plus the 172000 take gives 222000.
            Assert.Contains("money=222000 ", output);
            Assert.Contains("HeistStage=1", play.Ini);
            string afterPass = output.Substring(output.IndexOf("[heist] passed"));
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ Enter Auto Shop", afterPass);
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ Exit Auto Shop", afterPass);
            Assert.DoesNotContain("[error]", output);
        }

        [Fact]
        public void DyingAtTheTrainLeavesNoTrainBehind()
        {
            // The map listing after the failure must show no train entry, so the train is removed
            // on death.
            string output = new Play(Stage4).Run(ToTheTrain + "die; wait 6s; press FrontendAccept; wait 30; map; quit");
            Assert.Contains("[heist] failed: The ECU Job : Finale: You Died", output);
            Assert.DoesNotContain("[map] Armoured Train", output.Substring(output.IndexOf("[heist] failed")));
            Assert.DoesNotContain("[error]", output);
        }

        [Fact]
        public void CylindersShotBelowHundredStopTheTrainAndBothEcusCanBeTaken()
        {
            // Each of the four cylinders is approached and dealt 950 damage instead of 1000, which
            // is still enough to stop the train.
            string wound = string.Concat(new[] { "56.5 3401.71", "53 3401.71", "56.5 3412.01", "53 3412.01" }.Select(p => "goto " + p + " 48; damage tr_prop_tr_break_dev_01a 950; wait 2; "));
            string output = new Play(Stage4).Run(ToTheTrain + wound + "wait 700; " + OpenAndPickUp("3348.5", "3351.32") + OpenAndPickUp("3308.5", "3311.32") + "wait 30; quit");
            Assert.Contains("You got em both?", output);
        }

        [Fact]
        public void StartingTheFinaleAgainLeavesOneCrewAtTheTrain()
        {
            // Running ToTheTrain twice starts the finale twice. The near scan must still find
            // exactly four s_m_y_blackops_01 and one ig_pilot, not a second crew.
            string output = new Play(Stage4).Run(ToTheTrain + ToTheTrain + "near 1000; quit");
            string[] lines = output.Split('\n');
            Assert.Equal(4, lines.Count(l => l.StartsWith("[near] s_m_y_blackops_01,")));
            Assert.Equal(1, lines.Count(l => l.StartsWith("[near] ig_pilot,")));
        }

        /// <summary>
        /// Split on commas, a line such as "[near] freightcar, (54.76, 3346.86, 48.7), ..." gives "
        /// 3346.86" at index 2, which is parsed invariantly as the Y position.
        /// </summary>
        static float Y(string nearLine) => float.Parse(nearLine.Split(',')[2].Trim(), CultureInfo.InvariantCulture);

        /// <summary>
        /// The ECU's Y is its car's Y plus containerOffset. Seed 1 puts ECUs 4.2 ahead of a car,
        /// while seed 5 puts them 4.2 behind.
        /// </summary>
        [Theory]
        [InlineData(1, 4.2)]
        [InlineData(5, -4.2)]
        public void EcusLieInTheSameContainerOfTwoDistinctFreightCars(int seed, double containerOffset)
        {
            string output = new Play(Stage4).Run(ToTheTrain + DestroyCylinder + DestroyCylinder + DestroyCylinder + DestroyCylinder + "wait 700; goto 54.76 3346.86 48.7; near 200; quit", seed);
            string[] lines = output.Split('\n');
            float[] cars = lines.Where(l => l.StartsWith("[near] freightcar,")).Select(Y).ToArray();
            float[] ecus = lines.Where(l => l.StartsWith("[near] tr_prop_tr_control_unit_01a,")).Select(Y).ToArray();
            Assert.Equal(3, cars.Length);
            Assert.Equal(2, ecus.Length);
            // For each ECU this finds the car whose Y plus the offset lies within 0.5 of it. For
            // example, a car at 3387.1 matches an ECU at 3391.3 when the offset is 4.2. A result
            // of -1 means no car holds that ECU.
            int[] holders = ecus.Select(e => Array.FindIndex(cars, c => Math.Abs(e - c - containerOffset) < 0.5)).ToArray();
            Assert.DoesNotContain(-1, holders);
            Assert.NotEqual(holders[0], holders[1]);
        }

        [Theory]
        [InlineData(3, false)]
        [InlineData(4, true)]
        public void TheTrainStopsOnlyOnceAllFourBrakeCylindersAreDestroyed(int destroyed, bool stopped)
        {
            // With three cylinders destroyed, neither the container blip nor Sessanta's ECU
            // message may appear. With four, both must.
            string output = new Play(Stage4).Run(ToTheTrain + string.Concat(Enumerable.Repeat(DestroyCylinder, destroyed)) + "wait 700; map; quit");
            Assert.Equal(stopped, output.Contains("[map] Robbable Container"));
            Assert.Equal(stopped, output.Contains("Were looking for two ECUs"));
        }

        [Fact]
        public void AContainerOpensOnlyOnceTheCuttingSceneHasRun()
        {
            // Breaks the first lock, waits only 100 and steps to the ECU to take a state snapshot,
            // then waits 200 more.
            string output = new Play(Stage4).Run(ToTheTrain + DestroyCylinder + DestroyCylinder + DestroyCylinder + DestroyCylinder + "wait 700; "
                + "goto 54.76 3388.5 49.57; wait 2; press Context; wait 100; goto 54.91 3391.32 49.77; wait 2; state; wait 200; quit");
            // Before the state line, no pickup prompt may appear. After the state line and the
            // further wait, it must appear.
            string cutting = output.Substring(output.IndexOf("[help] Press ~INPUT_CONTEXT~ to break lock"));
            Assert.DoesNotContain("Pickup ECU", cutting.Substring(0, cutting.IndexOf("[state]")));
            Assert.Contains("[help] Press ~INPUT_CONTEXT~ to Pickup ECU", cutting.Substring(cutting.IndexOf("[state]")));
        }
    }
}
