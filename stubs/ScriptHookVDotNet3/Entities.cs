// Stand-in for the game script host's entity API (ScriptHookVDotNet v3: Entity, Ped, Vehicle, Prop,
// Player, Model, Blip, weapons, tasks, mods), written from the mod's calls over the plain world in
// World.cs. Wrappers only hold a handle and compare equal by it, as the game's do.
using System;
using System.Collections.Generic;
using GTA.Math;

namespace GTA
{
    /// <summary>The state of one entity in the stand-in world.</summary>
    public class EntityData
    {
        public int Handle;
        public int Kind; // 1 ped, 2 vehicle, 3 prop
        public int ModelHash;
        public Vector3 Position, Rotation;
        public int Health, Armor;
        public int Alpha = 255;
        public bool Visible = true, Frozen, Collision = true, Invincible;
        public int AttachedTo;
        public Vector3 AttachOffset, AttachRotation;
        public int Vehicle, Seat = -3;
        public readonly Dictionary<uint, int> Weapons = new Dictionary<uint, int>();
        public uint CurrentWeapon;
        public readonly Dictionary<int, int[]> Components = new Dictionary<int, int[]>();
        public readonly Dictionary<int, int> Mods = new Dictionary<int, int>();
        public float Speed;
        public string Task = "";
        public int RelationshipGroup, LodDistance, TrainIndex;
        public float Hearing;
        /// <summary>Part of the map (an interior's objects), not made by a script.</summary>
        public bool MapObject;
    }

    public class Entity : IEquatable<Entity>
    {
        public Entity(int handle) { Handle = handle; }

        public int Handle { get; }
        internal EntityData D => World.Data(Handle);

        public bool Exists() => World.Entities.ContainsKey(Handle);
        public void Delete() => World.DeleteEntity(Handle);
        /// <summary>
        /// Does nothing here, while in the game it releases the script's hold on the entity so the
        /// engine may remove it later.
        /// </summary>
        public void MarkAsNoLongerNeeded() { }

        public Model Model => new Model(D.ModelHash);

        public Vector3 Position
        {
            get => World.PositionOf(D);
            set { var d = D; if (d.Kind == 1 && d.Vehicle != 0) { return; } d.Position = value; }
        }
        public Vector3 Rotation
        {
            get { var d = D; return d.AttachedTo != 0 ? World.Data(d.AttachedTo).Rotation + d.AttachRotation : d.Rotation; }
            set => D.Rotation = value;
        }
        public float Heading
        {
            get { float h = Rotation.Z % 360f; return h < 0 ? h + 360f : h; }
            set { var d = D; d.Rotation = new Vector3(d.Rotation.X, d.Rotation.Y, value); }
        }
        public Vector3 GetOffsetPosition(Vector3 offset) => Position + World.Turn(Rotation, offset);

        public int Health { get => D.Health; set => D.Health = value; }
        public bool IsAlive => Exists() && D.Health > 0;
        public int Opacity { get => D.Alpha; set => D.Alpha = value; }
        public bool IsVisible { get => D.Visible; set => D.Visible = value; }
        public bool IsPositionFrozen { get => D.Frozen; set => D.Frozen = value; }
        public bool IsCollisionEnabled { get => D.Collision; set => D.Collision = value; }
        public bool IsInvincible { get => D.Invincible; set => D.Invincible = value; }
        public int LodDistance { get => D.LodDistance; set => D.LodDistance = value; }
        public bool IsOnScreen => World.IsOnScreen(Position);

        public void Detach() { var d = D; d.Position = Position; d.Rotation = Rotation; d.AttachedTo = 0; }

        public Blip AttachedBlip => World.BlipOf(Handle);
        public Blip AddBlip() => World.AddBlip(new BlipData { Entity = Handle });

        public bool Equals(Entity other) => !ReferenceEquals(other, null) && other.Handle == Handle;
        public override bool Equals(object obj) => obj is Entity e && Equals(e);
        public override int GetHashCode() => Handle;
        public static bool operator ==(Entity left, Entity right) => ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        public static bool operator !=(Entity left, Entity right) => !(left == right);
    }

    public sealed class Ped : Entity
    {
        public Ped(int handle) : base(handle) { }

        public int Armor { get => D.Armor; set => D.Armor = value; }
        public WeaponCollection Weapons => new WeaponCollection(this);
        public TaskInvoker Task => new TaskInvoker(this);
        public Vehicle CurrentVehicle => D.Vehicle != 0 && World.Entities.ContainsKey(D.Vehicle) ? new Vehicle(D.Vehicle) : null;
        /// <summary>
        /// Gives the current vehicle, so it is null once the ped has left it, whereas the game
        /// keeps returning the last vehicle used.
        /// </summary>
        public Vehicle LastVehicle => CurrentVehicle;
        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat) => World.SeatPed(this, vehicle, (int)seat);
        /// <summary>
        /// Always false here, unlike the game, which reports the ped's actual state.
        /// </summary>
        public bool IsSwimmingUnderWater => false;
        /// <summary>
        /// Always zero here, while the game gives where the ped's last shot landed.
        /// </summary>
        public Vector3 LastWeaponImpactPosition => Vector3.Zero;
        public bool IsInCombatAgainst(Ped target) => D.Task.StartsWith("fight " + target.Handle);
        /// <summary>
        /// These ped settings are only stored here and change nothing, whereas the game applies
        /// them to the ped's behaviour.
        /// </summary>
        public FiringPattern FiringPattern { get; set; }
        public int Accuracy { get; set; }
        public bool BlockPermanentEvents { get; set; }
        public bool CanWrithe { get; set; }
        public bool CanRagdoll { get; set; }
        public bool CanSufferCriticalHits { get; set; }
        public RelationshipGroup RelationshipGroup { get => new RelationshipGroup(D.RelationshipGroup); set => D.RelationshipGroup = value.Hash; }
    }

    public sealed class Vehicle : Entity
    {
        public Vehicle(int handle) : base(handle) { }

        public Ped Driver
        {
            get { foreach (EntityData d in World.Entities.Values) { if (d.Kind == 1 && d.Vehicle == Handle && d.Seat == -1) { return new Ped(d.Handle); } } return null; }
        }
        public Ped[] Occupants
        {
            get { var l = new List<Ped>(); foreach (EntityData d in World.Entities.Values) { if (d.Kind == 1 && d.Vehicle == Handle) { l.Add(new Ped(d.Handle)); } } return l.ToArray(); }
        }
        /// <summary>
        /// A fixed figure from the catalogue kind (3 for helicopters and cars, 1 otherwise),
        /// whereas the game reads the model's own seat count.
        /// </summary>
        public int PassengerCapacity => World.Catalogue.TryGetValue(D.ModelHash, out string k) && k == "heli" ? 3 : (Model.IsCar ? 3 : 1);
        public float ForwardSpeed { get => D.Speed; set => D.Speed = value; }
        public VehicleLockStatus LockStatus { get; set; }
        public VehicleLandingGearState LandingGearState { get; set; }
        public VehicleModCollection Mods => new VehicleModCollection(this);
    }

    public sealed class Prop : Entity
    {
        public Prop(int handle) : base(handle) { }
    }

    public sealed class Player
    {
        public Ped Character => new Ped(World.PlayerHandle);
        /// <summary>
        /// A plain value starting at 50000 and tied to no character, while the game reads and
        /// writes the player's cash.
        /// </summary>
        public int Money { get; set; } = 50000;
        public int WantedLevel { get; set; }
        public bool IsAlive => Character.IsAlive;
        public Vector3 LastWeaponImpactPosition => Vector3.Zero;
    }

    public struct RelationshipGroup
    {
        public RelationshipGroup(int hash) { Hash = hash; }
        public int Hash { get; }
        public static implicit operator RelationshipGroup(int hash) => new RelationshipGroup(hash);
    }

    public struct Model : IEquatable<Model>
    {
        public Model(int hash) { Hash = hash; }
        public Model(string name) : this((int)World.Joaat(name)) { }
        public Model(PedHash hash) : this((int)hash) { }
        public Model(VehicleHash hash) : this((int)hash) { }

        public int Hash { get; }
        string Kind => World.Catalogue.TryGetValue(Hash, out string k) ? k : null;
        public bool IsValid => Kind != null;
        public bool IsInCdImage => Kind != null;
        public bool IsLoaded => IsValid && World.Loaded.Contains("model:" + Hash);
        public bool IsPed => Kind == "ped";
        public bool IsVehicle => Kind == "car" || Kind == "heli" || Kind == "plane" || Kind == "boat" || Kind == "train";
        public bool IsCar => Kind == "car";
        public bool IsHelicopter => Kind == "heli";
        public bool IsPlane => Kind == "plane";
        public bool IsBoat => Kind == "boat";

        public void Request() { if (IsValid) { World.Loaded.Add("model:" + Hash); } }
        /// <summary>
        /// Makes one request and returns at once, ignoring the timeout, whereas the game waits up
        /// to that time for the model to load.
        /// </summary>
        public bool Request(int timeout) { Request(); return IsLoaded; }
        public void MarkAsNoLongerNeeded() { }

        public bool Equals(Model other) => other.Hash == Hash;
        public override bool Equals(object obj) => obj is Model m && Equals(m);
        public override int GetHashCode() => Hash;
        public static bool operator ==(Model a, Model b) => a.Equals(b);
        public static bool operator !=(Model a, Model b) => !a.Equals(b);
        public static implicit operator Model(int hash) => new Model(hash);
        public static implicit operator Model(string name) => new Model(name);
        public static implicit operator Model(PedHash hash) => new Model(hash);
        public static implicit operator Model(VehicleHash hash) => new Model(hash);
        public override string ToString() => World.ModelName(Hash);
    }

    /// <summary>A blip on an entity (following it) or at a position.</summary>
    public class BlipData
    {
        public int Handle, Entity;
        public Vector3 Position;
        public float Radius, Scale = 1f, Rotation;
        public string Name = "";
        public BlipSprite Sprite = BlipSprite.Standard;
        public BlipColor Color = BlipColor.White;
        public int Alpha = 255;
        public bool IsShortRange, ShowCone;
    }

    public sealed class Blip : IEquatable<Blip>
    {
        public Blip(int handle) { Handle = handle; }
        public int Handle { get; }
        BlipData D => World.Blips.TryGetValue(Handle, out BlipData b) ? b : new BlipData();

        public bool Exists() => World.Blips.ContainsKey(Handle);
        public void Delete() => World.Blips.Remove(Handle);
        public Vector3 Position { get => D.Entity != 0 ? new Entity(D.Entity).Position : D.Position; set => D.Position = value; }
        public string Name { get => D.Name; set => D.Name = value; }
        public BlipSprite Sprite { get => D.Sprite; set => D.Sprite = value; }
        public BlipColor Color { get => D.Color; set => D.Color = value; }
        public int Alpha { get => D.Alpha; set => D.Alpha = value; }
        public float Scale { get => D.Scale; set => D.Scale = value; }
        public int Rotation { get => (int)D.Rotation; set => D.Rotation = value; }
        public bool IsShortRange { get => D.IsShortRange; set => D.IsShortRange = value; }
        public bool ShowCone { get => D.ShowCone; set => D.ShowCone = value; }

        public bool Equals(Blip other) => !ReferenceEquals(other, null) && other.Handle == Handle;
        public override bool Equals(object obj) => obj is Blip b && Equals(b);
        public override int GetHashCode() => Handle;
    }

    public sealed class WeaponCollection
    {
        readonly Ped owner;
        internal WeaponCollection(Ped owner) { this.owner = owner; }

        /// <summary>
        /// isAmmoLoaded is ignored here; the ammo count only adds onto what the ped already holds
        /// for that weapon.
        /// </summary>
        public void Give(WeaponHash hash, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            var d = owner.D;
            d.Weapons[(uint)hash] = (d.Weapons.TryGetValue((uint)hash, out int a) ? a : 0) + ammoCount;
            if (equipNow) { d.CurrentWeapon = (uint)hash; }
        }
    }

    /// <summary>Tasks are recorded on the ped; other peds and vehicles do not move by themselves.</summary>
    public sealed class TaskInvoker
    {
        readonly Ped ped;
        internal TaskInvoker(Ped ped) { this.ped = ped; }
        void Set(string task) { ped.D.Task = task; }

        public void ClearAll() => Set("");
        public void ClearAllImmediately() => Set("");
        public void FightAgainst(Ped target) => Set("fight " + target.Handle);
        public void GoTo(Vector3 position, int timeout = -1) => Set("goto " + position);
        public void GuardCurrentPosition() => Set("guard");
        public void AchieveHeading(float heading, int timeout = 0) => Set("heading " + heading);
        public void ChaseWithGroundVehicle(Ped target) => Set("chase " + target.Handle);
        public void LeaveVehicle(LeaveVehicleFlags flags = LeaveVehicleFlags.None) => World.LeaveVehicle(ped);
        public void PlayAnimation(string animDict, string animName, float speed, int duration, AnimationFlags flags) => Set("anim " + animDict + " " + animName);
        public void StartHeliMission(Vehicle heli, Entity target, VehicleMissionType missionType, float cruiseSpeed, float targetReachedDist, int flightHeight, int minHeightAboveTerrain, float heliOrientation = -1f, float slowDownDistance = -1f, int missionFlags = 0)
            => Set("heli " + missionType + " " + target.Handle);
        public void StartPlaneMission(Vehicle plane, Entity target, VehicleMissionType missionType, float cruiseSpeed, float targetReachedDist, int flightHeight, int minHeightAboveTerrain, float planeOrientation = -1f, bool precise = false)
            => Set("plane " + missionType + " " + target.Handle);
    }

    public sealed class VehicleMod
    {
        readonly Vehicle vehicle; readonly int type;
        internal VehicleMod(Vehicle vehicle, int type) { this.vehicle = vehicle; this.type = type; }
        public int Index { get => vehicle.D.Mods.TryGetValue(type, out int i) ? i : -1; set => vehicle.D.Mods[type] = value; }
    }

    public sealed class VehicleModCollection
    {
        readonly Vehicle vehicle;
        internal VehicleModCollection(Vehicle vehicle) { this.vehicle = vehicle; }
        public VehicleMod this[VehicleModType type] => new VehicleMod(vehicle, (int)type);
        int Get(int key) => vehicle.D.Mods.TryGetValue(key, out int i) ? i : 0;
        public VehicleColor PrimaryColor { get => (VehicleColor)Get(-1); set => vehicle.D.Mods[-1] = (int)value; }
        public VehicleColor SecondaryColor { get => (VehicleColor)Get(-2); set => vehicle.D.Mods[-2] = (int)value; }
        public VehicleColor PearlescentColor { get => (VehicleColor)Get(-3); set => vehicle.D.Mods[-3] = (int)value; }
        public VehicleColor RimColor { get => (VehicleColor)Get(-4); set => vehicle.D.Mods[-4] = (int)value; }
    }
}
