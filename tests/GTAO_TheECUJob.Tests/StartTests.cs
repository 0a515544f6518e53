/*
 * Runs a short script through Play and checks the mod starts without errors, marks the autoshop on
 * the map and leaves no entities behind after quitting.
 */
using Xunit;

namespace GTAO_TheECUJob.Tests
{
    public class StartTests
    {
        [Fact]
        public void ModStartsShowsTheAutoshopAndCleansUpOnQuit()
        {
            string output = new Play().Run("wait 10; map; state; quit");
            Assert.DoesNotContain("[error]", output);
            Assert.Contains("[map] The ECU Job : Autoshop, (-168.91, -34.83, 51.45)", output);
            Assert.Contains("[state] pos=", output);
            Assert.Contains("[quit] 0 entities left", output);
        }
    }
}
