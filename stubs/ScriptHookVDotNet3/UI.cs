// Stand-in for the game script host's GTA.UI and Scaleform (ScriptHookVDotNet v3): what the mod
// shows the player is printed one line each, as it changes.
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA.UI
{
    public static class Screen
    {
        public static void ShowSubtitle(string message, int duration = 2500) => Host.ShowSubtitle(message);
        public static void FadeOut(int time) => Host.Show("screen", "fade out");
        public static void FadeIn(int time) => Host.Show("screen", "fade in");
    }

    public static class Notification
    {
        public static int Show(string message, bool blinking = false) { Host.Print("[notification] " + message); return 0; }
    }

    /// <summary>Only its name is used by the mod (an alias).</summary>
    public enum Font { ChaletLondon = 0 }
}

namespace GTA.NaturalMotion
{
    /// <summary>Only its namespace is named by the mod.</summary>
    public enum EuphoriaMessage { }
}

namespace GTA
{
    /// <summary>A scaleform movie; each call prints when it differs from the last call of that function.</summary>
    public sealed class Scaleform
    {
        static readonly Dictionary<string, string> last = new Dictionary<string, string>();

        public Scaleform(string scaleformID) { Name = scaleformID; }
        public string Name { get; }

        public void CallFunction(string function, params object[] arguments)
        {
            string call = Name + " " + function + "(" + string.Join(", ", arguments.Select(a => a is string s ? "\"" + s + "\"" : a is bool b ? (b ? "true" : "false") : a.ToString())) + ")";
            if (last.TryGetValue(Name + " " + function, out string was) && was == call) { return; }
            last[Name + " " + function] = call;
            Host.Print("[scaleform] " + call);
        }

        public void Render3D(Vector3 position, Vector3 rotation, Vector3 scale) { }
    }
}
