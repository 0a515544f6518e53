// Stand-in for the game's .NET script host (ScriptHookVDotNet v3): the Script base class and the
// script domain that finds, starts, ticks and aborts the Script subclasses of loaded assemblies,
// plus the frame clock, the player's input and what the player sees, printed one line each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace GTA
{
    public abstract class Script
    {
        public event EventHandler Tick;
        public event EventHandler Aborted;

        public string Name => GetType().Name;
        internal bool Running = true;

        internal void RaiseTick() => Tick?.Invoke(this, EventArgs.Empty);
        internal void RaiseAborted() => Aborted?.Invoke(this, EventArgs.Empty);

        /// <summary>Advances game time by at least one frame without re-entering the script.</summary>
        public static void Wait(int ms) => Host.Advance(ms);
        public static void Yield() => Host.Advance(0);
    }

    /// <summary>Finds and starts the public Script subclasses with a parameterless constructor, as the game's host does.</summary>
    public sealed class ScriptDomain
    {
        readonly List<Assembly> assemblies = new List<Assembly>();
        public readonly List<Script> Scripts = new List<Script>();

        public ScriptDomain(params Assembly[] loaded) { assemblies.AddRange(loaded); }
        public ScriptDomain(params string[] paths) : this(paths.Select(p => Assembly.LoadFrom(p)).ToArray()) { }

        public void Start()
        {
            foreach (Type type in assemblies.SelectMany(a => a.GetTypes()))
            {
                if (type.IsAbstract || !typeof(Script).IsAssignableFrom(type) || !(type.IsPublic || type.IsNestedPublic) || type.GetConstructor(Type.EmptyTypes) == null) { continue; }
                try { Scripts.Add((Script)Activator.CreateInstance(type)); }
                catch (TargetInvocationException e) { Host.Print("[error] " + type.Name + ": " + e.InnerException.Message); }
            }
        }

        /// <summary>One frame: every running script's Tick, then the world's own step.</summary>
        public void RunFrame()
        {
            Host.BeginFrame();
            foreach (Script script in Scripts.ToList())
            {
                if (!script.Running) { continue; }
                try { script.RaiseTick(); }
                catch (Exception e)
                {
                    script.Running = false;
                    Host.Print("[error] " + script.Name + ": " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e).Message);
                }
            }
            Host.Step();
        }

        public void Abort()
        {
            foreach (Script script in Scripts)
            {
                try { script.RaiseAborted(); }
                catch (Exception e) { Host.Print("[error] " + script.Name + ": " + e.Message); }
                script.Running = false;
            }
            Scripts.Clear();
        }
    }

    public static class Host
    {
        public static TextWriter Out = Console.Out;
        public static int GameTime;
        public static Random Random = new Random(0);
        /// <summary>The game folder: the mod's relative paths (scripts//...) resolve under it.</summary>
        public static string GameFolder = Directory.GetCurrentDirectory();
        public static readonly HashSet<Control> JustPressed = new HashSet<Control>();
        public static readonly HashSet<Control> Queued = new HashSet<Control>();
        public static bool CameraApp;
        public static float CameraPitch;

        static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
        static string help, subtitle;
        static readonly List<string> texts = new List<string>();
        static string lastTexts = "";
        static int deathTime = -1;

        public static void Print(string line) => Out.WriteLine(line);

        /// <summary>Help shown this frame; the last one of a frame is what the player sees.</summary>
        public static void ShowHelp(string text) { help = text; }

        /// <summary>A subtitle stays until another replaces it; the last one of a frame is what the player sees.</summary>
        public static void ShowSubtitle(string text) { subtitle = text; }

        /// <summary>Prints "[kind] text" when it differs from what that kind showed last.</summary>
        public static void Show(string kind, string text)
        {
            if (shown.TryGetValue(kind, out string last) && last == text) { return; }
            shown[kind] = text;
            Print("[" + kind + "] " + text);
        }

        /// <summary>Text drawn for this frame only; printed when the frame's set of texts changes.</summary>
        public static void DrawText(string text) { if (!texts.Contains(text)) { texts.Add(text); } }

        public static string Path(string relative) => System.IO.Path.Combine(GameFolder, relative.Replace('\\', '/').Replace("//", "/"));

        internal static void BeginFrame()
        {
            JustPressed.Clear();
            JustPressed.UnionWith(Queued);
            Queued.Clear();
        }

        /// <summary>Advances game time by whole frames (at least one) without ticking the scripts.</summary>
        public static void Advance(int ms)
        {
            int frames = System.Math.Max(1, (ms + 32) / 33);
            for (int i = 0; i < frames; i++) { JustPressed.Clear(); Step(); }
        }

        /// <summary>The world's own step at the end of a frame.</summary>
        internal static void Step()
        {
            GameTime += 33;
            if (help == null) { shown.Remove("help"); } else { Show("help", help); }
            help = null;
            if (subtitle != null) { Show("subtitle", subtitle); }
            subtitle = null;
            string now = string.Join(" | ", texts);
            if (now != lastTexts && now.Length > 0) { Print("[text] " + now); }
            lastTexts = now;
            texts.Clear();
            Ped player = Game.Player.Character;
            if (player.Health <= 0)
            {
                if (deathTime < 0) { deathTime = GameTime; }
                else if (GameTime - deathTime >= 5000) { player.Health = 200; deathTime = -1; }
            }
            Native.Natives.Step();
        }
    }
}
