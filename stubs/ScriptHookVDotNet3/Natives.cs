// Stand-in for the game's natives that the mod calls, answered from the stand-in world (see
// Native.cs). Streaming loads once requested; cutscenes play 10 s of game time; synchronized scene
// phases rise from 0 to 1 over 8 s; interiors keep their entity sets and tints.
using System;
using System.Collections.Generic;
using System.Linq;
using GTA.Math;

namespace GTA.Native
{
    public static class Natives
    {
        /// <summary>The arguments of the last call of every native, for natives that nothing reads.</summary>
        public static readonly Dictionary<Hash, object[]> Last = new Dictionary<Hash, object[]>();
        /// <summary>Interior id to its enabled entity sets, and to the tint of each set.</summary>
        public static readonly Dictionary<int, HashSet<string>> EntitySets = new Dictionary<int, HashSet<string>>();
        public static readonly Dictionary<int, Dictionary<string, int>> Tints = new Dictionary<int, Dictionary<string, int>>();
        /// <summary>SET_INTERIOR_ENTITY_SET_TINT_INDEX, which the mod calls by its value.</summary>
        const Hash SetEntitySetTint = (Hash)3590001984630001091;
        const Hash IsPedCurrentWeaponSilenced = (Hash)0x65F0C5AE05943EC7;

        public static string Cutscene, PlayingCutscene;
        static int cutsceneStart;
        static readonly Dictionary<int, int> scenes = new Dictionary<int, int>();
        static readonly List<Vector3> nodes = new List<Vector3>();
        static string textKind = "", text = "";
        static int nextId = 1;

        static object A(InputArgument[] a, int i) => i < a.Length ? a[i]?.Value : null;
        static int I(InputArgument[] a, int i) { object v = A(a, i); return v is int n ? n : v is float f ? (int)f : v is bool b ? (b ? 1 : 0) : 0; }
        static float F(InputArgument[] a, int i) { object v = A(a, i); return v is float f ? f : v is int n ? n : 0f; }
        static string S(InputArgument[] a, int i) => A(a, i) as string ?? "";
        static Vector3 V(InputArgument[] a, int i) => new Vector3(F(a, i), F(a, i + 1), F(a, i + 2));
        static Entity E(InputArgument[] a, int i) => World.Wrap(I(a, i));

        /// <summary>Interiors lie below ground: one id per 200-unit cell there, none above.</summary>
        public static int InteriorAt(Vector3 p) => p.Z < -50f ? 1 + (int)(System.Math.Floor(p.X / 200f) + 100) * 1000 + (int)(System.Math.Floor(p.Y / 200f) + 100) : 0;

        internal static void Step()
        {
            if (PlayingCutscene != null && Host.GameTime - cutsceneStart >= 10000) { EndCutscene(); }
        }

        static void EndCutscene()
        {
            Host.Print("[cutscene] " + PlayingCutscene + " ended");
            PlayingCutscene = null;
        }

        static void StartCutscene()
        {
            if (Cutscene == null || !World.Loaded.Contains("cutscene:" + Cutscene)) { return; }
            PlayingCutscene = Cutscene;
            cutsceneStart = Host.GameTime;
            Host.Print("[cutscene] " + Cutscene + " started");
        }

        static float Phase(int scene) => scenes.TryGetValue(scene, out int start) ? System.Math.Min(1f, (Host.GameTime - start) / 8000f) : 0f;

        static void Text(string kind) { textKind = kind; text = ""; }

        internal static object Invoke(Hash hash, InputArgument[] a)
        {
            Last[hash] = a.Select(x => x?.Value).ToArray();
            EntityData d;
            switch (hash)
            {
                case Hash.GET_HASH_KEY: return (int)World.Joaat(S(a, 0));
                case Hash.GET_RANDOM_INT_IN_RANGE: return Host.Random.Next(I(a, 0), System.Math.Max(I(a, 0), I(a, 1)));
                case Hash.VDIST2: return V(a, 0).DistanceToSquared(V(a, 3));
                case Hash.GET_ASPECT_RATIO:
                // Fixed at 16/9, about 1.78, whatever the window; the game reports the ratio of
                // the actual screen.
                case Hash._GET_ASPECT_RATIO: return 16f / 9f;
                // Every texture measures 32 by 32 here; the game returns the size of the named
                // texture.
                case Hash.GET_TEXTURE_RESOLUTION: return new Vector3(32f, 32f, 0f);

                // Text: help, on-screen text and the feed
                case Hash.BEGIN_TEXT_COMMAND_DISPLAY_HELP: Text("help"); break;
                case Hash.SET_TEXT_ENTRY:
                case Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT: Text("text"); break;
                case Hash.BEGIN_TEXT_COMMAND_THEFEED_POST: Text("notification"); break;
                case Hash.BEGIN_TEXT_COMMAND_BUSYSPINNER_ON: Text("spinner"); break;
                case Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME: text += S(a, 0); break;
                case Hash.END_TEXT_COMMAND_DISPLAY_HELP: if (textKind == "help") { Host.ShowHelp(text); } break;
                case Hash.DRAW_TEXT:
                case Hash.END_TEXT_COMMAND_DISPLAY_TEXT: if (textKind == "text" && text.Length > 0) { Host.DrawText(text); } break;
                case Hash.END_TEXT_COMMAND_THEFEED_POST_MESSAGETEXT:
                    if (textKind == "notification") { Host.Print("[notification] " + S(a, 4) + ": " + S(a, 5) + ": " + text); textKind = ""; }
                    break;
                case Hash.END_TEXT_COMMAND_THEFEED_POST_TICKER:
                    if (textKind == "notification") { Host.Print("[notification] " + text); textKind = ""; }
                    break;

                // Streaming: loaded once requested
                case Hash.REQUEST_ANIM_DICT: World.Loaded.Add("anim:" + S(a, 0)); break;
                case Hash.HAS_ANIM_DICT_LOADED: return World.Loaded.Contains("anim:" + S(a, 0));
                case Hash.REQUEST_STREAMED_TEXTURE_DICT: World.Loaded.Add("texture:" + S(a, 0)); break;
                case Hash.HAS_STREAMED_TEXTURE_DICT_LOADED: return World.Loaded.Contains("texture:" + S(a, 0));
                case Hash.REQUEST_NAMED_PTFX_ASSET: World.Loaded.Add("ptfx:" + S(a, 0)); break;
                // True at the first request here; in the game the call can give false for some
                // frames until the bank has loaded.
                case Hash.REQUEST_SCRIPT_AUDIO_BANK: World.Loaded.Add("audio:" + S(a, 0)); return true;
                case Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK: World.Loaded.Remove("audio:" + S(a, 0)); break;
                case Hash.REQUEST_IPL: World.Loaded.Add("ipl:" + S(a, 0)); World.LoadIpl(S(a, 0)); break;
                case Hash.REMOVE_IPL: World.Loaded.Remove("ipl:" + S(a, 0)); break;

                // Cutscenes
                case Hash.REQUEST_CUTSCENE: Cutscene = S(a, 0); World.Loaded.Add("cutscene:" + Cutscene); break;
                case Hash.HAS_THIS_CUTSCENE_LOADED: return World.Loaded.Contains("cutscene:" + S(a, 0));
                case Hash.START_CUTSCENE:
                case Hash.START_CUTSCENE_AT_COORDS: StartCutscene(); break;
                case Hash.IS_CUTSCENE_PLAYING: return PlayingCutscene != null;
                case Hash.GET_CUTSCENE_TIME: return PlayingCutscene != null ? Host.GameTime - cutsceneStart : 0;
                case Hash.STOP_CUTSCENE_IMMEDIATELY: if (PlayingCutscene != null) { EndCutscene(); } break;
                case Hash.REMOVE_CUTSCENE: if (Cutscene != null) { World.Loaded.Remove("cutscene:" + Cutscene); } Cutscene = null; break;

                // Synchronized scenes
                case Hash.CREATE_SYNCHRONIZED_SCENE: scenes[nextId] = Host.GameTime; return nextId++;
                case Hash.GET_SYNCHRONIZED_SCENE_PHASE: return Phase(I(a, 0));
                // Moves the start back so the phase reads as set: 0.25 puts it 2000 ms earlier,
                // and it reaches 1 after 6000 ms more; in the game the pace follows the
                // animation's length.
                case Hash.SET_SYNCHRONIZED_SCENE_PHASE: scenes[I(a, 0)] = Host.GameTime - (int)(F(a, 1) * 8000f); break;
                // Both this and the rotation case give back the scene position or rotation
                // unchanged; the game adds the animation's starting offset.
                case Hash.GET_ANIM_INITIAL_OFFSET_POSITION: return V(a, 2);
                case Hash.GET_ANIM_INITIAL_OFFSET_ROTATION: return V(a, 5);
                case Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY: return nextId++;

                // Interiors
                case Hash.GET_INTERIOR_AT_COORDS: return InteriorAt(V(a, 0));
                case Hash._ENABLE_INTERIOR_PROP: Sets(I(a, 0)).Add(S(a, 1)); break;
                case Hash.DISABLE_INTERIOR_PROP: Sets(I(a, 0)).Remove(S(a, 1)); break;
                case SetEntitySetTint:
                    if (!Tints.ContainsKey(I(a, 0))) { Tints[I(a, 0)] = new Dictionary<string, int>(); }
                    Tints[I(a, 0)][S(a, 1)] = I(a, 2);
                    break;

                // Entities
                case Hash.SET_ENTITY_INVINCIBLE: if ((d = Data(a)) != null) { d.Invincible = I(a, 1) != 0; } break;
                case Hash.FREEZE_ENTITY_POSITION: if ((d = Data(a)) != null) { d.Frozen = I(a, 1) != 0; } break;
                case Hash.ATTACH_ENTITY_TO_ENTITY: World.Attach(I(a, 0), I(a, 1), V(a, 3), V(a, 6)); break;
                case Hash.IS_ENTITY_IN_AREA:
                    {
                        Entity e = E(a, 0); if (e == null) { return false; }
                        Vector3 p = e.Position, p1 = V(a, 1), p2 = V(a, 4);
                        return p.X >= System.Math.Min(p1.X, p2.X) && p.X <= System.Math.Max(p1.X, p2.X) && p.Y >= System.Math.Min(p1.Y, p2.Y) && p.Y <= System.Math.Max(p1.Y, p2.Y)
                            && p.Z >= System.Math.Min(p1.Z, p2.Z) && p.Z <= System.Math.Max(p1.Z, p2.Z);
                    }
                case Hash.GET_CLOSEST_OBJECT_OF_TYPE:
                    {
                        Vector3 p = V(a, 0);
                        Prop best = World.GetNearbyProps(p, F(a, 3), new Model(I(a, 4))).OrderBy(x => x.Position.DistanceTo(p)).FirstOrDefault();
                        return best == null ? 0 : best.Handle;
                    }

                // Peds
                case Hash.SET_PED_COMPONENT_VARIATION: if ((d = Data(a)) != null) { d.Components[I(a, 1)] = new[] { I(a, 2), I(a, 3) }; } break;
                case Hash.GET_PED_DRAWABLE_VARIATION: return (d = Data(a)) != null && d.Components.TryGetValue(I(a, 1), out int[] c1) ? c1[0] : 0;
                case Hash.GET_PED_TEXTURE_VARIATION: return (d = Data(a)) != null && d.Components.TryGetValue(I(a, 1), out int[] c2) ? c2[1] : 0;
                case Hash.SET_PED_AMMO: if ((d = Data(a)) != null) { d.Weapons[(uint)I(a, 1)] = I(a, 2); } break;
                case Hash.SET_PED_RELATIONSHIP_GROUP_HASH: if ((d = Data(a)) != null) { d.RelationshipGroup = I(a, 1); } break;
                case Hash.SET_PED_HEARING_RANGE: if ((d = Data(a)) != null) { d.Hearing = F(a, 1); } break;
                case Hash.CAN_PED_HEAR_PLAYER:
                    {
                        Entity e = E(a, 1);
                        return e != null && e.Position.DistanceTo(Game.Player.Character.Position) <= World.Data(e.Handle).Hearing;
                    }
                // Always false here, where the game checks for a suppressor on the ped's current
                // weapon.
                case IsPedCurrentWeaponSilenced: return false;
                case Hash.TASK_COMBAT_PED: if ((d = Data(a)) != null) { d.Task = "fight " + I(a, 1); } break;

                // Trains: the engine and carriages of a variation from the catalogue, one behind the other
                case Hash.CREATE_MISSION_TRAIN:
                    {
                        if (!World.Trains.TryGetValue(I(a, 0), out List<int> cars)) { return 0; }
                        Vector3 p = V(a, 1);
                        EntityData engine = World.Create(2, cars[0], p, Vector3.Zero);
                        for (int n = 1; n < cars.Count; n++)
                        {
                            EntityData car = World.Create(2, cars[n], p, Vector3.Zero);
                            World.Attach(car.Handle, engine.Handle, new Vector3(0f, -20f * n, 0f), Vector3.Zero);
                            car.TrainIndex = n;
                        }
                        return engine.Handle;
                    }
                case Hash.GET_TRAIN_CARRIAGE:
                    {
                        int train = I(a, 0), n = I(a, 1);
                        EntityData car = World.Entities.Values.FirstOrDefault(x => x.AttachedTo == train && x.TrainIndex == n + 1);
                        return car == null ? 0 : car.Handle;
                    }
                case Hash.SET_TRAIN_SPEED:
                case Hash.SET_TRAIN_CRUISE_SPEED: if ((d = Data(a)) != null) { d.Speed = F(a, 1); } break;

                // Blips
                case Hash.ADD_BLIP_FOR_AREA: return World.CreateBlip(V(a, 0), System.Math.Max(F(a, 3), F(a, 4)) / 2f).Handle;
                case Hash.SET_BLIP_SHOW_CONE: if (World.Blips.TryGetValue(I(a, 0), out BlipData b)) { b.ShowCone = I(a, 1) != 0; } break;

                // Camera, phone and road look-ups
                case Hash.GET_GAMEPLAY_CAM_COORD: return World.CameraPosition;
                case Hash.GET_GAMEPLAY_CAM_ROT: return World.CameraRotation;
                case Hash.GET_SCREEN_COORD_FROM_WORLD_COORD:
                    {
                        bool on = World.IsOnScreen(V(a, 0));
                        // A point in view maps to the screen centre, 0.5 and 0.5, and one out of
                        // view to -1; the game gives the point's real screen position.
                        if (A(a, 3) is OutputArgument ox) { ox.Result = on ? 0.5f : -1f; }
                        if (A(a, 4) is OutputArgument oy) { oy.Result = on ? 0.5f : -1f; }
                        return on;
                    }
                case Hash.GET_NUMBER_OF_THREADS_RUNNING_THE_SCRIPT_WITH_THIS_HASH: return Host.CameraApp && I(a, 0) == (int)World.Joaat("appCamera") ? 1 : 0;
                case Hash.IS_SELFIE_CAM_ACTIVE: return false;
                // The queried point becomes its own node, whatever nth is asked: the first new
                // point gets id 1, a repeated point its old id, and GET_VEHICLE_NODE_POSITION
                // gives the point back; the game looks up the nearest road nodes.
                case Hash.GET_NTH_CLOSEST_VEHICLE_NODE_ID:
                    if (!nodes.Contains(V(a, 0))) { nodes.Add(V(a, 0)); }
                    return nodes.IndexOf(V(a, 0)) + 1;
                case Hash.GET_IS_VEHICLE_NODE_ID_SWITCHED_OFF: return false;
                case Hash.GET_VEHICLE_NODE_POSITION:
                    if (A(a, 1) is OutputArgument o && I(a, 0) >= 1 && I(a, 0) <= nodes.Count) { o.Result = nodes[I(a, 0) - 1]; }
                    break;
            }
            return null;
        }

        static EntityData Data(InputArgument[] a) => World.Entities.TryGetValue(I(a, 0), out EntityData d) ? d : null;

        static HashSet<string> Sets(int interior)
        {
            if (!EntitySets.ContainsKey(interior)) { EntitySets[interior] = new HashSet<string>(); }
            return EntitySets[interior];
        }
    }
}
