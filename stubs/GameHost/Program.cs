// The game stand-in's console, the start: loads GTAO_TheECUJob.dll and LANNOVIKModHelperNew.dll
// through the stand-in script domain, runs frames, reads the player's commands from standard input
// (one a line, '#' starts a comment) and prints what the player would see.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;

namespace GameHost
{
    public static class Program
    {
        static ScriptDomain domain;

        public static int Main(string[] args)
        {
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--seed") { Host.Random = new Random(int.Parse(args[i + 1])); }
                if (args[i] == "--dir") { Host.GameFolder = Path.GetFullPath(args[i + 1]); }
            }
            string here = AppDomain.CurrentDomain.BaseDirectory;
            domain = new ScriptDomain(Path.Combine(here, "GTAO_TheECUJob.dll"), Path.Combine(here, "LANNOVIKModHelperNew.dll"));
            domain.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Split('#')[0].Trim();
                if (line.Length == 0) { continue; }
                try { if (!Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))) { return 0; } }
                catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) { Host.Print("[?] " + line + ": " + e.Message); }
            }
            Quit();
            return 0;
        }

        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);
        static string P(Vector3 v) => v.ToString();

        /// <summary>Carries out one command; false once the player quits.</summary>
        public static bool Run(string[] c)
        {
            Ped player = Game.Player.Character;
            string rest = string.Join(" ", c.Skip(1));
            switch (c[0])
            {
                case "wait":
                    int frames = c[1].EndsWith("s") ? (int)Math.Ceiling(F(c[1].TrimEnd('s')) * 1000 / 33) : int.Parse(c[1]);
                    for (int i = 0; i < frames; i++) { domain.RunFrame(); }
                    break;
                case "goto":
                    Vector3 to = new Vector3(F(c[1]), F(c[2]), F(c[3]));
                    if (player.CurrentVehicle != null) { player.CurrentVehicle.Position = to; } else { player.Position = to; }
                    break;
                case "face":
                    Vector3 dir = new Vector3(F(c[1]), F(c[2]), F(c[3])) - GameplayCamera.Position;
                    player.Heading = dir.ToHeading();
                    Host.CameraPitch = (float)(Math.Atan2(dir.Z, new Vector3(dir.X, dir.Y, 0f).Length()) * 180 / Math.PI);
                    break;
                case "press": Host.Queued.Add((GTA.Control)Enum.Parse(typeof(GTA.Control), c[1], true)); break;
                case "call": iFruitAddon2.CustomiFruit.Dial(rest); break;
                case "camera": Host.CameraApp = c[1] == "open"; Host.Print("[phone] camera " + (Host.CameraApp ? "open" : "closed")); break;
                case "enter":
                    Vehicle car = World.GetNearbyVehicles(player.Position, 5f).OrderBy(v => v.Position.DistanceTo(player.Position)).FirstOrDefault();
                    if (car != null) { player.SetIntoVehicle(car, VehicleSeat.Driver); }
                    break;
                case "leave": player.Task.LeaveVehicle(); break;
                case "damage":
                    int model = char.IsDigit(c[1][0]) || c[1][0] == '-' ? (int)long.Parse(c[1]) : (int)World.Joaat(c[1]);
                    Entity hit = World.Entities.Values.Where(d => d.ModelHash == model && d.Health > 0).Select(d => World.Wrap(d.Handle))
                        .OrderBy(e => e.Position.DistanceTo(player.Position)).FirstOrDefault();
                    if (hit != null && !hit.IsInvincible) { hit.Health = Math.Max(0, hit.Health - int.Parse(c[2])); }
                    break;
                case "wanted": Game.Player.WantedLevel = int.Parse(c[1]); break;
                case "money": Game.Player.Money = int.Parse(c[1]); break;
                case "die": player.Health = 0; break;
                case "state":
                    Host.Print("[state] pos=" + P(player.Position) + " money=" + Game.Player.Money + " health=" + player.Health + " armor=" + player.Armor
                        + " wanted=" + Game.Player.WantedLevel + " vehicle=" + (player.CurrentVehicle == null ? "none" : player.CurrentVehicle.Model.ToString())
                        + " weapons=" + string.Join(",", World.Entities[World.PlayerHandle].Weapons.Select(w => (WeaponHash)w.Key + ":" + w.Value)));
                    break;
                case "map":
                    foreach (BlipData b in World.Blips.Values.Where(b => b.Alpha > 0 && (b.Entity == 0 || World.Entities.ContainsKey(b.Entity))).ToList())
                    {
                        Host.Print("[map] " + (b.Name.Length > 0 ? b.Name : b.Sprite.ToString()) + ", " + P(new Blip(b.Handle).Position) + (b.Radius > 0 ? " radius " + b.Radius : ""));
                    }
                    break;
                case "near":
                    foreach (EntityData d in World.Entities.Values.Where(d => d.Handle != World.PlayerHandle).ToList())
                    {
                        Entity e = World.Wrap(d.Handle);
                        if (e.Position.DistanceTo(player.Position) <= F(c[1])) { Host.Print("[near] " + e.Model + ", " + P(e.Position) + ", " + e.Health); }
                    }
                    break;
                case "interior":
                    int id = Natives.InteriorAt(player.Position);
                    Host.Print("[interior] " + id + " sets=" + (Natives.EntitySets.ContainsKey(id) ? string.Join(",", Natives.EntitySets[id].OrderBy(s => s)) : "")
                        + " tints=" + (Natives.Tints.ContainsKey(id) ? string.Join(",", Natives.Tints[id].Select(t => t.Key + ":" + t.Value)) : "")
                        + " ipls=" + string.Join(",", World.Loaded.Where(l => l.StartsWith("ipl:")).Select(l => l.Substring(4))));
                    break;
                case "restart": domain.Abort(); domain.Start(); break;
                case "quit": Quit(); return false;
                default: Host.Print("[?] unknown command: " + c[0]); break;
            }
            return true;
        }

        static void Quit()
        {
            domain.Abort();
            Host.Print("[quit] " + World.Entities.Values.Count(d => d.Handle != World.PlayerHandle && !d.MapObject) + " entities left");
        }
    }
}
