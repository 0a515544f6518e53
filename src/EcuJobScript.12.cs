/*
 * Holds the state types the heist script uses for an armoured train, its carriages and turrets,
 * guard AI and armed aircraft, plus two Script helpers. ArmouredTrain spawns a mission train at
 * Spawn and waits for each model to load. It attaches four damageable brake cylinder props to the
 * locomotive and two container props to each freight carriage, and records each such carriage as
 * an ArmouredTrainCarrage. AircraftWeaponController keeps a public static list and, on every tick,
 * makes each live pilot fire one volley at the player every 2.5 seconds until its rounds are used,
 * then drops the entry. The remaining classes only hold state and set a few starting values in
 * their constructors.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Microsoft.CSharp.RuntimeBinder;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.IsolatedStorage;
using System.Media;
using System.Threading;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        /// <summary>
        /// Per-carriage record. CreateTrain uses the three-argument constructor, so for carriages
        /// it spawns only Carrage and the two containers are filled; that constructor leaves the
        /// turret fields, counters and loot flags at null, 0 and false.
        /// </summary>
        public class ArmouredTrainCarrage
        {
            public bool CreatedInteriorLoot { get; set; }
            public bool CreatedLoot { get; set; }
            public Vehicle Carrage { get; set; }
            public Vehicle Turret1 { get; set; }
            public Vehicle Turret2 { get; set; }
            public GTA.Ped Turret1Pilot { get; set; }
            public int Turret1Cycles { get; set; }
            public int Turret1ReloadWait { get; set; }
            public int Turret1CyclesToReload { get; set; }
            public GTA.Ped Turret2Pilot { get; set; }
            public int Turret2Cycles { get; set; }
            public int Turret2CyclesToReload { get; set; }
            public int Turret2ReloadWait { get; set; }
            public GTA.Prop Container1 { get; set; }
            public GTA.Prop Container2 { get; set; }
            public EcuJobScript.RobbableContainer RobbableContainer1 { get; set; }
            public EcuJobScript.RobbableContainer RobbableContainer2 { get; set; }

            public ArmouredTrainCarrage()
            { }

            /// <summary>
            /// Turret form: two turret vehicles, their gunners and a single container, with
            /// Container2 left null.
            /// </summary>
            public ArmouredTrainCarrage(GTA.Vehicle C, GTA.Vehicle T1, GTA.Vehicle T2, GTA.Ped T1P, GTA.Ped T2P, GTA.Prop Cn1)
            {
                Carrage = C;
                Turret1 = T1;
                Turret2 = T2;
                Turret1Pilot = T1P;
                Turret2Pilot = T2P;
                Container1 = Cn1;
            }

            /// <summary>
            /// Container form with no turrets; CreateTrain builds this form for every freight car.
            /// </summary>
            public ArmouredTrainCarrage(GTA.Vehicle C, GTA.Prop Cn1, GTA.Prop Cn2)
            {
                Carrage = C; Container1 = Cn1; Container2 = Cn2;
            }
        }

        /// <summary>
        /// Single-turret counterpart of the turret fields on ArmouredTrainCarrage, with the same
        /// cycle and reload counters, all starting at 0.
        /// </summary>
        public class AATurret
        {
            public GTA.Vehicle Turret1 { get; set; }
            public GTA.Ped Turret1Pilot { get; set; }
            public int Turret1Cycles { get; set; }
            public int Turret1ReloadWait { get; set; }
            public int Turret1CyclesToReload { get; set; }

            public AATurret()
            { }

            public AATurret(GTA.Vehicle T1, GTA.Ped T1P)
            {
                Turret1 = T1;
                Turret1Pilot = T1P;
            }
        }

        /// <summary>
        /// Per-guard state. The ped constructor snapshots where the ped stood and which way it
        /// faced, so that spot is still known after the ped moves; every other field starts at its
        /// default.
        /// </summary>
        public class SmartAI
        {
            public Vehicle LastVehicle { get; set; }

            public int ShootAtTimer { get; set; }

            public int HeliAttackTimer { get; set; }
            public int NextHeliAttackTimer { get; set; }

            public bool MarkAsInvestigated { get; set; }
            public bool InvestigatingDeadBody { get; set; }

            public EcuJobScript.PedTaskLoop WanderLoop { get; set; }
            public bool HasSeenPlayer { get; set; }
            public bool InvestigatingGunshot { get; set; }
            public int InvestigationTimeout { get; set; }
            public bool MovingBacktoOriginalPoint { get; set; }
            public Vector3 InvestigatePoint { get; set; }
            public int Timer { get; set; }
            public Vector3 OriginalPosition { get; set; }
            public float OriginalHeading { get; set; }
            public Ped Ped { get; set; }
            public Vehicle OwnedVehicle { get; set; }

            public SmartAI()
            { }

            public SmartAI(Ped P)
            {
                // Copied once here; later moves of the ped do not change these stored values.
                OriginalPosition = P.Position;
                OriginalHeading = P.Heading;
                Ped = P;
                InvestigatingGunshot = false;
                HasSeenPlayer = false;
            }
        }

        /// <summary>
        /// One entry for AircraftWeaponController. NextFireTime starts at 0, so the first volley is
        /// due on the first tick that reaches the entry, and RoundsFired counts up from 0 towards
        /// RoundsToFire.
        /// </summary>
        public class AircraftWithWeapons
        {
            public Ped TargetPed { get; set; }
            public Ped Pilot { get; set; }
            public Vehicle Heli { get; set; }
            public int RoundsToFire { get; set; }
            public int RoundsFired { get; set; }
            public int NextFireTime { get; set; }

            public AircraftWithWeapons()
            { }

            /// <summary>
            /// R is the number of volleys; with R of 0 or less the entry fires nothing and is
            /// removed the first time update reaches it, since 0 &gt;= R already holds.
            /// </summary>
            public AircraftWithWeapons(Ped T, Ped P, Vehicle H, int R)
            {
                TargetPed = T; Pilot = P; Heli = H;
                RoundsToFire = R;
            }
        }

        /// <summary>
        /// A separate Script that the scripting host ticks by itself. Its list is static, so every
        /// instance and every caller share the same entries.
        /// </summary>
        public class AircraftWeaponController : Script
        {
            public static List<EcuJobScript.AircraftWithWeapons> AircraftWithWeapons = new List<EcuJobScript.AircraftWithWeapons>();

            public AircraftWeaponController()
            {
                Tick += update;
            }

            /// <summary>
            /// Draws one line of text at screen position x, y through the native text commands.
            /// scale goes in as the second scale argument with the first fixed at 0. The text lasts
            /// only for the current frame, so it has to be drawn each tick to stay on screen.
            /// </summary>
            private static void drawText(string text, float x, float y, float scale, int r, int g, int b)
            {
                Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_TEXT, "STRING");
                Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, text);
                Function.Call(Hash.SET_TEXT_COLOUR, r, g, b, 255);
                Function.Call(Hash.SET_TEXT_SCALE, 0.0f, scale);
                Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_TEXT, x, y, 0.1);
            }

            /// <summary>
            /// Walks the shared list by index. For an entry whose heli and pilot exist and are
            /// alive, with rounds left and the fire time reached, it books the next volley 2500 ms
            /// ahead and orders the pilot to shoot at the player. Example: RoundsToFire 3, first
            /// reached at game time 10000, fires at 10000, 12500 and 15000, and is removed in the
            /// same pass as the third volley.
            /// </summary>
            public void update(object sender, EventArgs e)
            {
                for (int a = 0; a < EcuJobScript.AircraftWeaponController.AircraftWithWeapons.Count; a++)
                {
                    EcuJobScript.AircraftWithWeapons b = EcuJobScript.AircraftWeaponController.AircraftWithWeapons[a];
                    if (b.Heli != null)
                    {
                        if (b.Heli.IsAlive)
                        {
                            if (b.Pilot != null)
                            {
                                if (b.Pilot.IsAlive)
                                {
                                    if (b.RoundsFired < b.RoundsToFire)
                                    {
                                        if (Game.GameTime >= b.NextFireTime)
                                        {
                                            // Booked before firing and measured from this tick's
                                            // game time, so a late tick pushes every later volley
                                            // back by the same delay.
                                            b.NextFireTime = Game.GameTime + 2500;
                                            // The target is always the player character, taken
                                            // once per volley; TargetPed is not read here.
                                            Vector3 c = Game.Player.Character.Position;

                                            //shoot..
                                            b.RoundsFired++;
                                            // The shoot order is sent three times in the same tick
                                            // but counts as a single round.
                                            Function.Call(Hash.SET_VEHICLE_SHOOT_AT_TARGET, b.Pilot, Game.Player.Character, c.X, c.Y, c.Z);
                                            Function.Call(Hash.SET_VEHICLE_SHOOT_AT_TARGET, b.Pilot, Game.Player.Character, c.X, c.Y, c.Z);
                                            Function.Call(Hash.SET_VEHICLE_SHOOT_AT_TARGET, b.Pilot, Game.Player.Character, c.X, c.Y, c.Z);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This check runs even when the heli or pilot is gone or dead, and drops those
                    // entries along with the ones that fired all their rounds.
                    if (b.RoundsFired >= b.RoundsToFire || b.Heli == null || !b.Heli.IsAlive || b.Pilot == null || !b.Pilot.IsAlive)
                    {
                        EcuJobScript.AircraftWeaponController.AircraftWithWeapons.RemoveAt(a);
                    }
                }
            }
        }

        /// <summary>
        /// Tunable flags, counters and distances for the guard AI. Its field initialisers call into
        /// the game: the missile aircraft list is built by hashing model names, and AI_Target
        /// captures the player's ped when the instance is constructed.
        /// </summary>
        public class SmartAI_Settings
        {
            public bool DisableAiBlip { get; set; }

            /// <summary>
            /// Model hashes of aircraft treated as missile-carrying, computed by GET_HASH_KEY from
            /// the names once per instance.
            /// </summary>
            public List<int> AircraftWithMissiles = new List<int>()
            {
                Function.Call<int>(Hash.GET_HASH_KEY, "lazer"),
                Function.Call<int>(Hash.GET_HASH_KEY, "buzzard"),
                Function.Call<int>(Hash.GET_HASH_KEY, "Conada2"),
                Function.Call<int>(Hash.GET_HASH_KEY, "hydra")
            };

            public int SmartAI_SpawnedHelis { get; set; }
            public int SmartAI_SpawnedCars { get; set; }
            public int SmartAI_SpawnedPlanes { get; set; }
            public int SmartAI_SpawnedBoats { get; set; }
            public bool CanAttackPlayerInBoat { get; set; }
            public bool CanAttackPlayerInPlane { get; set; }
            public bool CanAttackPlayerInCar { get; set; }
            public bool CanAttackPlayerInHeli { get; set; }
            public bool AllowDespawnIfTooFarAwayThisFrame { get; set; }
            public bool LockMissileUseThisFrame { get; set; }
            public int MerryweatherCheck { get; set; }
            /// <summary>
            /// Holds the player's ped as it was at construction; nothing in this class refreshes it
            /// later.
            /// </summary>
            public Entity AI_Target = Game.Player.Character;
            public Vector3 Player_LastWeaponImpactPosition { get; set; }
            public float Radius { get; set; }
            public float HitRadius { get; set; }
            public bool ShowCone { get; set; }
            public bool AllowInvestigate { get; set; }
            public float InvestigateDist { get; set; }
            /// <summary>
            /// Defaults to 1000, while Radius, HitRadius, InvestigateDist and SeeingAngle start at
            /// 0 until set.
            /// </summary>
            public float TooFarAwayDist = 1000;
            public float SeeingAngle { get; set; }
            public bool ArrestInsteadOfShoot { get; set; }
            public bool RunPatrolRoute { get; set; }

            public SmartAI_Settings()
            {
            }
        }

        /// <summary>
        /// Waypoint loop for a ped. Loop holds the points, and AtPoint, Timer and Timerdelay are
        /// plain values with no behaviour in this class. Although it derives from Script, it
        /// registers no tick handler here.
        /// </summary>
        public class PedTaskLoop : Script
        {
            public List<Vector3> Loop { get; set; }
            public int AtPoint { get; set; }
            public int Timerdelay { get; set; }
            public bool AllowDelay { get; set; }
            public bool OverrideDelayOff { get; set; }
            public int Timer { get; set; }

            public PedTaskLoop()
            {
            }

            public PedTaskLoop(List<Vector3> L, int Point)
            {
                Loop = L;
            }

            /// <summary>
            /// Like the two-argument form, but also sets OverrideDelayOff from AD; AllowDelay stays
            /// false.
            /// </summary>
            public PedTaskLoop(List<Vector3> L, int Point, bool AD)
            {
                OverrideDelayOff = AD;
                Loop = L;
            }
        }

        public enum ObjectType
        {
            Ped = 0,
            Prop = 1,
            Vehicle = 2
        }

        public enum Nodetype
        {
            AnyRoad = 0,
            Road = 1,
            Offroad = 2,
            Water = 3
        }

        /// <summary>
        /// Owns one armoured train: its spawn point, locomotive, driver, carriages, brake cylinder
        /// and container props, and the map blips for its area. CreateTrain has to run before
        /// Train, TrainPilot or the entity lists hold anything. RemoveTrain acts only while
        /// TrainActive is true.
        /// </summary>
        public class ArmouredTrain
        {
            public bool CreatedBlip = false;

            /// <summary>
            /// Requests the model with a 250 ms timeout. If the model is in the game files and
            /// valid, it then blocks this script in 50 ms waits until the model has loaded.
            /// Otherwise it releases the request but still returns the Model, which the caller then
            /// gets unloaded.
            /// </summary>
            public Model RequestModel(string Name)
            {
                Model M = new Model(Name);
                M.Request(250);
                if (M.IsInCdImage && M.IsValid)
                {
                    while (!M.IsLoaded) { Wait(50); }
                    return M;
                }
                else
                {
                    M.MarkAsNoLongerNeeded();
                    return M;
                }
            }

            /// <summary>
            /// Same steps as the string overload, keyed by a raw hash; the PedHash and VehicleHash
            /// overloads below also follow these steps.
            /// </summary>
            public Model RequestModel(int Name)
            {
                Model M = new Model(Name);
                M.Request(250);
                if (M.IsInCdImage && M.IsValid)
                {
                    while (!M.IsLoaded) { Wait(50); }
                    return M;
                }
                else
                {
                    M.MarkAsNoLongerNeeded();
                    return M;
                }
            }

            public Model RequestModel(PedHash Name)
            {
                Model M = new Model(Name);
                M.Request(250);
                if (M.IsInCdImage && M.IsValid)
                {
                    while (!M.IsLoaded) { Wait(50); }
                    return M;
                }
                else
                {
                    M.MarkAsNoLongerNeeded();
                    return M;
                }
            }

            public Model RequestModel(VehicleHash Name)
            {
                Model M = new Model(Name);
                M.Request(250);
                if (M.IsInCdImage && M.IsValid)
                {
                    while (!M.IsLoaded) { Wait(50); }
                    return M;
                }
                else
                {
                    M.MarkAsNoLongerNeeded();
                    return M;
                }
            }

            public Vector3 Spawn { get; set; }
            public int UpdateAiTaskCall { get; set; }
            public float TrainSpeed { get; set; }
            public Ped TrainPilot { get; set; }

            /// <summary>
            /// MerryweatherPeds, Turrets and AttackingPeds are not touched by this class's methods;
            /// CreateTrain fills TrainCars, TrainArmouredCarrages, SecondaryProps and
            /// BrakeCylinders.
            /// </summary>
            public List<EcuJobScript.SmartAI> MerryweatherPeds = new List<EcuJobScript.SmartAI>();
            public List<Vehicle> TrainCars = new List<Vehicle>();
            public List<ArmouredTrainCarrage> TrainArmouredCarrages = new List<ArmouredTrainCarrage>();
            public Vehicle Train { get; set; }
            public List<Vehicle> Turrets = new List<Vehicle>();
            public List<Ped> AttackingPeds = new List<Ped>();
            public List<Prop> SecondaryProps = new List<Prop>();
            public List<Prop> BrakeCylinders = new List<Prop>();

            public bool TrainStopped { get; set; }
            public bool TrainFullyStopped { get; set; }

            public ArmouredTrain()
            {
            }

            /// <summary>
            /// Pass-through to the native with the same argument order, so each positional flag has
            /// a name at the call site; CreateTrain uses bone 0 for every attachment.
            /// </summary>
            public void ATTACH_ENTITY_TO_ENTITY(Entity entity1, Entity entity2, int boneIndex, float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, bool p9, bool useSoftPinning, bool collision, bool isPed, int vertexIndex, bool fixedRot)
            {
                Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, entity1, entity2, boneIndex, xPos, yPos, zPos, xRot, yRot, zRot, p9, useSoftPinning, collision, isPed, vertexIndex, fixedRot);
            }

            /// <summary>
            /// Deletes the locomotive, driver and carriages and empties TrainCars, but only while
            /// TrainActive is set, so a second call does nothing. Brake cylinders, container props,
            /// TrainArmouredCarrages and the blips are left as they are.
            /// </summary>
            public void RemoveTrain()
            {
                if (TrainActive == true)
                {
                    // Cleared before the deletions, so the guard lets this block run once per
                    // CreateTrain.
                    TrainActive = false;
                    if (Train != null)
                    {
                        Train.Delete();
                    }
                    if (TrainPilot != null)
                    {
                        TrainPilot.Delete();
                    }
                    // Each stored carriage handle is deleted separately, then the list is emptied.
                    if (TrainCars.Count > 0)
                    {
                        foreach (var car in TrainCars)
                        {
                            if (car != null)
                            {
                                car.Delete();
                            }
                        }
                        TrainCars.Clear();
                    }
                }
            }

            public bool TrainActive { get; set; }
            public bool TrainDerailed { get; set; }

            /// <summary>
            /// Removes any train, driver, brake cylinders and carriage lists from a previous call
            /// before spawning. The container props are not deleted here.
            /// </summary>
            public void CreateTrain()
            {
                // Raised at the very start; no method in this class lowers it again.
                AwaingReadySignal = true;

                if (Train != null)
                {
                    Train.Delete();
                }

                if (TrainPilot != null)
                {
                    TrainPilot.Delete();
                }

                if (TrainCars.Count > 0)
                {
                    foreach (var car in TrainCars)
                    {
                        if (car != null)
                        {
                            car.Delete();
                        }
                    }
                    TrainCars.Clear();
                }

                // Loads the locomotive and carriage models so they are in memory before
                // CREATE_MISSION_TRAIN runs; the numeric hashes are passed as they stand.
                RequestModel(VehicleHash.Freight);
                RequestModel(184361638);
                RequestModel(642617954);
                RequestModel(920453016);
                RequestModel(240201337);

                RequestModel(-777275802);

                Vector3 GroundPos = Spawn;

                // Spawns train layout 7 at Spawn with the direction flag false; GroundPos is only
                // a copy of Spawn and is not adjusted.
                Train = Function.Call<Vehicle>(Hash.CREATE_MISSION_TRAIN, 7, GroundPos.X, GroundPos.Y, GroundPos.Z, false, 0, 0);
                Function.Call((Hash)0x1F2AA07F00B3217A, Train.Handle, 0);
                Train.Mods.PrimaryColor = VehicleColor.MatteBlack;
                Train.Mods.SecondaryColor = VehicleColor.MetallicRed;
                // Stored only; this method does not apply the speed to the train.
                TrainSpeed = 15;

                // The driver is created at the locomotive's position, then seated in the driver
                // seat.
                TrainPilot = World.CreatePed(RequestModel("ig_pilot"), Train.Position);
                TrainPilot.SetIntoVehicle(Train, VehicleSeat.Driver);
                Train.AddBlip();
                Train.AttachedBlip.Sprite = (BlipSprite)795;
                Train.AttachedBlip.Name = "Armoured Train";
                Train.AttachedBlip.IsShortRange = true;

                // SecondaryProps is not cleared here, so each run adds two more entries per
                // freight car to it.
                foreach (Prop BC in BrakeCylinders)
                {
                    if (BC != null) BC.Delete();
                }
                BrakeCylinders.Clear();
                TrainArmouredCarrages.Clear();

                // Four brake cylinders sit at the locomotive's corners: x of 1.15 or -1.15 for the
                // two sides, y of 5.15 or -5.15 for the two ends, 0.7 below the origin. Those on
                // the +x side are rotated 90 degrees and those on the -x side -90. Each is spawned
                // at the train, moved into place by the attachment, made damageable and given a
                // small red short-range blip.
                Prop P = World.CreateProp(RequestModel("tr_prop_tr_break_dev_01a"), Train.Position, true, false);
                ATTACH_ENTITY_TO_ENTITY(P, Train, 0, 1.15f, -5.15f, -0.7f, 0, 0, 90, false, false, false, false, 0, true);
                BrakeCylinders.Add(P);
                P.IsInvincible = false;
                Function.Call(Hash.SET_ENTITY_CAN_BE_DAMAGED, P, true);
                P.AddBlip();
                P.AttachedBlip.Sprite = (BlipSprite)432;
                P.AttachedBlip.Scale = 0.5f;
                P.AttachedBlip.Name = "Brake Cylinders";
                P.AttachedBlip.Color = BlipColor.Red;
                P.AttachedBlip.IsShortRange = true;

                P = World.CreateProp(RequestModel("tr_prop_tr_break_dev_01a"), Train.Position, true, false);
                ATTACH_ENTITY_TO_ENTITY(P, Train, 0, -1.15f, -5.15f, -0.7f, 0, 0, -90, false, false, false, false, 0, true);
                BrakeCylinders.Add(P);
                P.IsInvincible = false;
                Function.Call(Hash.SET_ENTITY_CAN_BE_DAMAGED, P, true);
                P.AddBlip();
                P.AttachedBlip.Sprite = (BlipSprite)432;
                P.AttachedBlip.Scale = 0.5f;
                P.AttachedBlip.Name = "Brake Cylinders";
                P.AttachedBlip.Color = BlipColor.Red;
                P.AttachedBlip.IsShortRange = true;

                P = World.CreateProp(RequestModel("tr_prop_tr_break_dev_01a"), Train.Position, true, false);
                ATTACH_ENTITY_TO_ENTITY(P, Train, 0, 1.15f, 5.15f, -0.7f, 0, 0, 90, false, false, false, false, 0, true);
                BrakeCylinders.Add(P);
                P.IsInvincible = false;
                Function.Call(Hash.SET_ENTITY_CAN_BE_DAMAGED, P, true);
                P.AddBlip();
                P.AttachedBlip.Sprite = (BlipSprite)432;
                P.AttachedBlip.Scale = 0.5f;
                P.AttachedBlip.Name = "Brake Cylinders";
                P.AttachedBlip.Color = BlipColor.Red;
                P.AttachedBlip.IsShortRange = true;

                P = World.CreateProp(RequestModel("tr_prop_tr_break_dev_01a"), Train.Position, true, false);
                ATTACH_ENTITY_TO_ENTITY(P, Train, 0, -1.15f, 5.15f, -0.7f, 0, 0, -90, false, false, false, false, 0, true);
                BrakeCylinders.Add(P);
                P.IsInvincible = false;
                Function.Call(Hash.SET_ENTITY_CAN_BE_DAMAGED, P, true);
                P.AddBlip();
                P.AttachedBlip.Sprite = (BlipSprite)432;
                P.AttachedBlip.Scale = 0.5f;
                P.AttachedBlip.Name = "Brake Cylinders";
                P.AttachedBlip.Color = BlipColor.Red;
                P.AttachedBlip.IsShortRange = true;

                // Probes carriage indices 0 to 99 and keeps every carriage that comes back
                // non-null.
                for (int x = 0; x < 100; x++)
                {
                    Vehicle Carrage = Function.Call<Vehicle>(Hash.GET_TRAIN_CARRIAGE, Train, x);
                    if (Carrage != null)
                    {
                        TrainCars.Add(Carrage);
                        // Only carriages of the FreightCar model get containers; the RequestModel
                        // call also loads that model before the comparison.
                        if (Carrage.Model == RequestModel("FreightCar"))
                        {
                            // Two containers per freight car, 4.2 ahead of and behind the carriage
                            // centre and 0.33 below it, with the rear one rotated -180 degrees.
                            // Tint index 1 is applied and collision is on for the attachment,
                            // which overrides the spawn offset.
                            Prop Cont = World.CreateProp(RequestModel("tr_prop_tr_container_01a"), Carrage.GetOffsetPosition(new Vector3(1.6f, 0f, -0.33f)), false, false);
                            Function.Call(Hash.SET_OBJECT_TINT_INDEX, Cont, 1);
                            ATTACH_ENTITY_TO_ENTITY(Cont, Carrage, 0, 0f, 4.2f, -0.33f, 0f, 0f, 0, false, false, true, false, 2, true);
                            SecondaryProps.Add(Cont);

                            Prop Cont2 = World.CreateProp(RequestModel("tr_prop_tr_container_01a"), Carrage.GetOffsetPosition(new Vector3(1.6f, 0f, -0.33f)), false, false);
                            Function.Call(Hash.SET_OBJECT_TINT_INDEX, Cont2, 1);
                            ATTACH_ENTITY_TO_ENTITY(Cont2, Carrage, 0, 0f, -4.2f, -0.33f, 0f, 0f, -180, false, false, true, false, 2, true);
                            SecondaryProps.Add(Cont2);

                            // Each freight car becomes an ArmouredTrainCarrage holding its two
                            // containers, so TrainArmouredCarrages lists only freight cars while
                            // TrainCars lists every carriage found.
                            ArmouredTrainCarrage ArmouredCarrage = new ArmouredTrainCarrage(Carrage, Cont, Cont2);
                            TrainArmouredCarrages.Add(ArmouredCarrage);
                        }
                    }
                }

                // Set last, so RemoveTrain acts only once a CreateTrain call has reached its end.
                TrainActive = true;
            }

            public ArmouredTrain(Vector3 S)
            {
                Spawn = S;
            }

            public bool AwaingReadySignal { get; set; }
            public Blip Radius { get; set; }
            public Blip DeliveryPoint { get; set; }

            /// <summary>
            /// Deletes and nulls both blips; the null checks make repeat calls harmless.
            /// </summary>
            public void DeleteBlip()
            {
                if (Radius != null)
                {
                    Radius.Delete();
                    Radius = null;
                }

                if (DeliveryPoint != null)
                {
                    DeliveryPoint.Delete();
                    DeliveryPoint = null;
                }
            }

            /// <summary>
            /// The radius blip, of size 250, is centred on Spawn.Around(20), a point offset from
            /// Spawn rather than Spawn itself, and the named point blip is placed at that same
            /// centre. Both end with alpha 0, so they exist on the map but cannot be seen until
            /// their alpha is raised.
            /// </summary>
            public void CreateBlip()
            {
                Radius = World.CreateBlip(Spawn.Around(20), 250);
                Radius.Color = (BlipColor)66;
                Radius.IsShortRange = true;
                Radius.Alpha = 144;

                DeliveryPoint = World.CreateBlip(Radius.Position);
                DeliveryPoint.Color = (BlipColor)66;
                DeliveryPoint.IsShortRange = true;
                DeliveryPoint.Name = "Source Business Crates : Armoured Train";
                DeliveryPoint.Alpha = 0;

                Radius.Alpha = 0;
            }

            /// <summary>
            /// Puts the ped in the relationship group with the hash of HATES_PLAYER, turns combat
            /// attribute 0 off and sets combat ability to 1; how that group relates to the player
            /// is not set here.
            /// </summary>
            public void SetRelationShip(Ped P)
            {
                RelationshipGroup group = (RelationshipGroup)Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, P, group);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, P, 0, false);
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, P, 1);
            }
        }
    }
}
