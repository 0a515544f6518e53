using System;
using System.Diagnostics;
using System.IO;

namespace GTAO_TheECUJob.Tests
{
    /// <summary>Plays a console session of the game stand-in with the mod, in a game folder of its own.</summary>
    public sealed class Play
    {
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "ecujob-" + Guid.NewGuid().ToString("N"));
        public string Output { get; private set; } = "";

        public Play(string ini = null)
        {
            Directory.CreateDirectory(Path.Combine(Dir, "scripts"));
            if (ini != null) { File.WriteAllText(Ini, ini); }
        }

        public string Ini => Path.Combine(Dir, "scripts", "GTAO_TheECUJob.ini");

        public string Run(string commands, int seed = 1)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameHost.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "--seed " + seed + " --dir \"" + Dir + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
            };
            using (Process p = Process.Start(start))
            {
                p.StandardInput.Write(commands.Replace("; ", "\n") + "\n");
                p.StandardInput.Close();
                Output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
            return Output;
        }
    }
}
