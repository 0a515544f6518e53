using System;
using System.Diagnostics;
using System.IO;

namespace GTAO_TheECUJob.Tests
{
    /// <summary>Plays a console session of the game stand-in with the mod, in a game folder of its own.</summary>
    public sealed class Play
    {
        /// <summary>Enters the auto shop at Burton; then goes to the start marker and presses Context there.</summary>
        public const string EnterShop = "goto -168.91 -34.83 51.45; wait 2; press Context; wait 5; ";
        public const string StartHeist = EnterShop + "goto -1348.811 137.73 -96.12; wait 2; press Context; wait 5; ";

        readonly string dir = Path.Combine(Path.GetTempPath(), "ecujob-" + Guid.NewGuid().ToString("N"));
        /// <summary>The ini as the session left it.</summary>
        public string Ini { get; private set; } = "";

        public Play(string ini = null)
        {
            Directory.CreateDirectory(Path.Combine(dir, "scripts"));
            if (ini != null) { File.WriteAllText(IniPath, ini); }
        }

        string IniPath => Path.Combine(dir, "scripts", "GTAO_TheECUJob.ini");

        public string Run(string commands, int seed = 1)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameHost.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "--seed " + seed + " --dir \"" + dir + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process p = Process.Start(start))
            {
                p.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
                p.StandardInput.Close();
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Ini = File.Exists(IniPath) ? File.ReadAllText(IniPath) : "";
                Directory.Delete(dir, true);
                return output;
            }
        }
    }
}
