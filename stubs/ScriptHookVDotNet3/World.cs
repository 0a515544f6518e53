// Stand-in for the game's world as the script host exposes it (ScriptHookVDotNet v3: World, Game,
// GameplayCamera, Audio, RaycastResult). A plain, deterministic in-memory world: entities, blips,
// a model catalogue (models.txt), streaming that loads once requested, and the player.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GTA.Math;

namespace GTA
{
    public static class World
    {
        public static readonly Dictionary<int, EntityData> Entities = new Dictionary<int, EntityData>();
        public static readonly Dictionary<int, BlipData> Blips = new Dictionary<int, BlipData>();
        /// <summary>Model hash to kind: ped, car, heli, plane, boat, train, prop.</summary>
        public static readonly Dictionary<int, string> Catalogue = new Dictionary<int, string>();
        static readonly Dictionary<int, string> names = new Dictionary<int, string>();
        /// <summary>Train variation to the models of its engine and carriages.</summary>
        public static readonly Dictionary<int, List<int>> Trains = new Dictionary<int, List<int>>();
        /// <summary>IPL name to the map objects it holds: model, position, heading.</summary>
        static readonly Dictionary<string, List<string[]>> mapObjects = new Dictionary<string, List<string[]>>();
        /// <summary>Streamed assets ("model:HASH", "anim:NAME", "cutscene:NAME", ...) and IPLs ("ipl:NAME").</summary>
        public static readonly HashSet<string> Loaded = new HashSet<string>();
        public static int PlayerHandle;
        static int nextHandle = 1;

        static World()
        {
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(World).Assembly.CodeBase).LocalPath), "models.txt");
            foreach (string raw in File.ReadAllLines(file))
            {
                string[] p = raw.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (p.Length < 2) { continue; }
                if (p[0] == "map")
                {
                    if (!mapObjects.ContainsKey(p[1])) { mapObjects[p[1]] = new List<string[]>(); }
                    mapObjects[p[1]].Add(p.Skip(2).ToArray());
                    continue;
                }
                if (p[0] == "train")
                {
                    Trains[int.Parse(p[1])] = p.Skip(2).Select(HashOf).ToList();
                    continue;
                }
                int hash = HashOf(p[0]);
                Catalogue[hash] = p[1];
                if (!char.IsDigit(p[0][0])) { names[hash] = p[0]; }
            }
            PlayerHandle = Create(1, (int)PedHash.FreemodeMale01, new Vector3(-168.91f, -30f, 51.45f), Vector3.Zero).Handle;
        }

        /// <summary>An IPL once requested holds its map objects (made once).</summary>
        internal static void LoadIpl(string ipl)
        {
            if (!mapObjects.TryGetValue(ipl, out List<string[]> objects)) { return; }
            mapObjects.Remove(ipl);
            foreach (string[] o in objects)
            {
                float[] f = o.Skip(1).Select(x => float.Parse(x, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                Create(3, HashOf(o[0]), new Vector3(f[0], f[1], f[2]), new Vector3(0f, 0f, f[3])).MapObject = true;
            }
        }

        static int HashOf(string nameOrNumber) => char.IsDigit(nameOrNumber[0]) ? (int)uint.Parse(nameOrNumber) : (int)Joaat(nameOrNumber);

        /// <summary>The game's one-at-a-time hash of the lower-cased string (GET_HASH_KEY).</summary>
        public static uint Joaat(string text)
        {
            uint h = 0;
            foreach (char c in text.ToLowerInvariant()) { h += c; h += h << 10; h ^= h >> 6; }
            h += h << 3; h ^= h >> 11; h += h << 15;
            return h;
        }

        public static string ModelName(int hash) => names.TryGetValue(hash, out string n) ? n : ((uint)hash).ToString();

        internal static EntityData Data(int handle) => Entities.TryGetValue(handle, out EntityData d) ? d : new EntityData();

        public static Entity Wrap(int handle)
        {
            if (!Entities.TryGetValue(handle, out EntityData d)) { return null; }
            return d.Kind == 1 ? new Ped(handle) : d.Kind == 2 ? (Entity)new Vehicle(handle) : new Prop(handle);
        }

        public static EntityData Create(int kind, int model, Vector3 position, Vector3 rotation)
        {
            var d = new EntityData { Handle = nextHandle++, Kind = kind, ModelHash = model, Position = position, Rotation = rotation };
            d.Health = kind == 1 ? 200 : 1000;
            Entities[d.Handle] = d;
            return d;
        }

        static int KindOf(Model model)
        {
            if (!model.IsValid) { return 0; }
            return model.IsPed ? 1 : model.IsVehicle ? 2 : 3;
        }

        public static Ped CreatePed(Model model, Vector3 position, float heading = 0f)
        {
            return KindOf(model) == 1 ? new Ped(Create(1, model.Hash, position, new Vector3(0f, 0f, heading)).Handle) : null;
        }

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading = 0f)
        {
            return KindOf(model) == 2 ? new Vehicle(Create(2, model.Hash, position, new Vector3(0f, 0f, heading)).Handle) : null;
        }

        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround) => CreateProp(model, position, Vector3.Zero, dynamic, placeOnGround);
        /// <summary>
        /// The dynamic and placeOnGround flags are ignored, so the prop stays exactly at the given
        /// position; the script host can set it on the ground and make it dynamic.
        /// </summary>
        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            return KindOf(model) == 3 ? new Prop(Create(3, model.Hash, position, rotation).Handle) : null;
        }

        public static void DeleteEntity(int handle)
        {
            if (handle == PlayerHandle || !Entities.ContainsKey(handle)) { return; }
            Vector3 was = PositionOf(Entities[handle]);
            Entities.Remove(handle);
            foreach (BlipData b in Blips.Values.Where(b => b.Entity == handle).ToList()) { Blips.Remove(b.Handle); }
            foreach (EntityData d in Entities.Values)
            {
                if (d.AttachedTo == handle) { d.Position = PositionOf(d); d.AttachedTo = 0; }
                if (d.Vehicle == handle) { d.Vehicle = 0; d.Seat = -3; d.Position = was; }
            }
        }

        /// <summary>An attached entity stands at its parent's position plus the offset turned by the parent's rotation; a ped in a vehicle where the vehicle is.</summary>
        internal static Vector3 PositionOf(EntityData d)
        {
            if (d.AttachedTo != 0 && Entities.TryGetValue(d.AttachedTo, out EntityData parent)) { return PositionOf(parent) + Turn(parent.Rotation, d.AttachOffset); }
            if (d.Kind == 1 && d.Vehicle != 0 && Entities.TryGetValue(d.Vehicle, out EntityData car)) { return PositionOf(car); }
            return d.Position;
        }

        /// <summary>Turns an offset by a rotation (degrees: X pitch, Y roll, Z yaw).</summary>
        public static Vector3 Turn(Vector3 rotation, Vector3 v)
        {
            double p = rotation.X * System.Math.PI / 180, r = rotation.Y * System.Math.PI / 180, y = rotation.Z * System.Math.PI / 180;
            // roll around Y, then pitch around X, then yaw around Z
            double x1 = v.X * System.Math.Cos(r) + v.Z * System.Math.Sin(r), z1 = -v.X * System.Math.Sin(r) + v.Z * System.Math.Cos(r), y1 = v.Y;
            double y2 = y1 * System.Math.Cos(p) - z1 * System.Math.Sin(p), z2 = y1 * System.Math.Sin(p) + z1 * System.Math.Cos(p);
            double x3 = x1 * System.Math.Cos(y) - y2 * System.Math.Sin(y), y3 = x1 * System.Math.Sin(y) + y2 * System.Math.Cos(y);
            return new Vector3((float)x3, (float)y3, (float)z2);
        }

        internal static void Attach(int child, int parent, Vector3 offset, Vector3 rotation)
        {
            if (!Entities.ContainsKey(child) || !Entities.ContainsKey(parent) || child == parent) { return; }
            EntityData d = Entities[child];
            d.AttachedTo = parent; d.AttachOffset = offset; d.AttachRotation = rotation;
        }

        internal static void SeatPed(Ped ped, Vehicle vehicle, int seat)
        {
            if (vehicle == null || !vehicle.Exists()) { return; }
            foreach (EntityData o in Entities.Values.Where(o => o.Kind == 1 && o.Vehicle == vehicle.Handle && o.Seat == seat).ToList()) { o.Vehicle = 0; o.Position = vehicle.Position; }
            EntityData d = ped.D;
            d.Vehicle = vehicle.Handle; d.Seat = seat;
        }

        internal static void LeaveVehicle(Ped ped)
        {
            EntityData d = ped.D;
            if (d.Vehicle == 0) { return; }
            d.Position = new Vehicle(d.Vehicle).GetOffsetPosition(new Vector3(-2f, 0f, 0f));
            d.Vehicle = 0; d.Seat = -3;
        }

        internal static Blip BlipOf(int entity)
        {
            BlipData b = Blips.Values.FirstOrDefault(x => x.Entity == entity);
            return b == null ? null : new Blip(b.Handle);
        }

        internal static Blip AddBlip(BlipData data)
        {
            data.Handle = nextHandle++;
            Blips[data.Handle] = data;
            return new Blip(data.Handle);
        }

        public static Blip CreateBlip(Vector3 position) => AddBlip(new BlipData { Position = position });
        public static Blip CreateBlip(Vector3 position, float radius) => AddBlip(new BlipData { Position = position, Radius = radius });

        /// <summary>
        /// Draws nothing here; the script host draws the marker for the frame it is called in.
        /// </summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color,
            bool bobUpAndDown = false, bool faceCamera = false, bool rotateY = false, string textueDict = null, string textureName = null, bool drawOnEntity = false) { }

        static IEnumerable<EntityData> Near(int kind, Vector3 position, float radius) =>
            Entities.Values.Where(d => d.Kind == kind && d.Handle != PlayerHandle && PositionOf(d).DistanceTo(position) <= radius).ToList();

        public static Ped[] GetNearbyPeds(Vector3 position, float radius) => Near(1, position, radius).Select(d => new Ped(d.Handle)).ToArray();
        public static Vehicle[] GetNearbyVehicles(Vector3 position, float radius) => Near(2, position, radius).Select(d => new Vehicle(d.Handle)).ToArray();
        public static Prop[] GetNearbyProps(Vector3 position, float radius, params Model[] models) =>
            Near(3, position, radius).Where(d => models.Length == 0 || models.Any(m => m.Hash == d.ModelHash)).Select(d => new Prop(d.Handle)).ToArray();

        /// <summary>
        /// Gives back the position it is given; the script host looks up the nearest sidewalk
        /// point.
        /// </summary>
        public static Vector3 GetNextPositionOnSidewalk(Vector3 position) => position;

        /// <summary>Hits the first entity whose position lies within 0.5 of the ray.</summary>
        public static RaycastResult Raycast(Vector3 source, Vector3 target, IntersectFlags options, Entity ignoreEntity = null)
        {
            // The options are ignored and only entity positions count, not their shapes or the
            // ground: a ped 10 units along the ray and 0.3 to its side is hit at distance 10; the
            // game tests collision shapes filtered by the flags.
            Vector3 dir = target - source;
            float length = dir.Length();
            if (length == 0f) { return new RaycastResult(); }
            dir = dir / length;
            EntityData best = null; float bestT = float.MaxValue;
            foreach (EntityData d in Entities.Values)
            {
                Vector3 p = PositionOf(d);
                // The ray starts inside an entity within 1 unit of its source (the camera in the player's head).
                if ((ignoreEntity != null && d.Handle == ignoreEntity.Handle) || !d.Visible || p.DistanceTo(source) < 1f) { continue; }
                float t = Vector3.Dot(p - source, dir);
                if (t < 0f || t > length + 0.5f || t >= bestT) { continue; }
                if ((source + dir * t).DistanceTo(p) <= 0.5f) { best = d; bestT = t; }
            }
            return best == null ? new RaycastResult() : new RaycastResult(Wrap(best.Handle), source + dir * bestT);
        }

        /// <summary>
        /// The camera is placed 0.7 above the player, facing the player's heading with the pitch
        /// Host sets; the game's gameplay camera moves on its own.
        /// </summary>
        public static Vector3 CameraPosition => Game.Player.Character.Position + new Vector3(0f, 0f, 0.7f);
        public static Vector3 CameraRotation => new Vector3(Host.CameraPitch, 0f, Game.Player.Character.Heading);

        /// <summary>Within 150 units of the gameplay camera and 45 degrees of its facing.</summary>
        public static bool IsOnScreen(Vector3 position)
        {
            Vector3 to = position - CameraPosition;
            float distance = to.Length();
            if (distance > 150f) { return false; }
            if (distance < 0.01f) { return true; }
            // A point at camera height 10 ahead and 5 to the side, about 27 degrees off, counts;
            // one 10 ahead and 15 to the side, about 56 degrees off, does not; the game tests the
            // screen's view instead of a cone.
            return Vector3.Dot(to / distance, Turn(CameraRotation, new Vector3(0f, 1f, 0f))) >= (float)System.Math.Cos(System.Math.PI / 4);
        }
    }

    public struct RaycastResult
    {
        public RaycastResult(Entity hit, Vector3 position) { HitEntity = hit; HitPosition = position; DidHit = true; }
        public bool DidHit { get; }
        public Entity HitEntity { get; }
        public Vector3 HitPosition { get; }
    }

    public static class Game
    {
        public static Player Player { get; } = new Player();
        public static int GameTime => Host.GameTime;
        public static bool IsControlJustPressed(Control control) => Host.JustPressed.Contains(control);
        /// <summary>
        /// Does nothing here; the script host blocks the control for the current frame.
        /// </summary>
        public static void DisableControlThisFrame(Control control) { }
    }

    public static class GameplayCamera
    {
        public static Vector3 Position => World.CameraPosition;
    }

    public static class Audio
    {
        public static void SetAudioFlag(AudioFlags flag, bool toggle) { }
        /// <summary>
        /// Plays nothing and returns -1; the script host starts the sound and returns its id.
        /// </summary>
        public static int PlaySoundFrontend(string soundFile, string soundSet = null) => -1;
    }
}
