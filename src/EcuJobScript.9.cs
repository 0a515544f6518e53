/*
 * Holds the shared data and spawn logic for a mission script: four static cutscene-ped lists of
 * twelve strings, a heist marker position, a difficulty value, a container of placed-object
 * records, and the record class itself. Each ObjectPlacementMap is filled by one of its
 * constructors and then turned into a live ped, vehicle or prop by CreateObjatCoords. That method
 * uses Inputtedhash to choose the kind of entity, and the RequestModel overloads block the script
 * until the chosen model is loaded. OnShutdown runs last and deletes the music, entities and blips
 * that the rest of the partial class keeps in fields, each behind a null check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using LemonUI;
using LemonUI.Elements;
using LemonUI.Menus;
using iFruitAddon2;
using LemonUI.TimerBars;


using Control = GTA.Control;
using System.Threading.Tasks;


namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {

        #region CutscenePeds
        /// <summary>
        /// Four lists start with the same twelve entries, shaped "N_0_0" for N from 0 to 11. They
        /// are static and mutable, so any change is shared by every instance of the script.
        /// </summary>
        public static List<string> CutscenePed1Comp = new List<string>() { "0_0_0", "1_0_0", "2_0_0", "3_0_0", "4_0_0", "5_0_0", "6_0_0", "7_0_0", "8_0_0", "9_0_0", "10_0_0", "11_0_0" };
        public static List<string> CutscenePed2Comp = new List<string>() { "0_0_0", "1_0_0", "2_0_0", "3_0_0", "4_0_0", "5_0_0", "6_0_0", "7_0_0", "8_0_0", "9_0_0", "10_0_0", "11_0_0" };
        public static List<string> CutscenePed3Comp = new List<string>() { "0_0_0", "1_0_0", "2_0_0", "3_0_0", "4_0_0", "5_0_0", "6_0_0", "7_0_0", "8_0_0", "9_0_0", "10_0_0", "11_0_0" };
        public static List<string> CutscenePed4Comp = new List<string>() { "0_0_0", "1_0_0", "2_0_0", "3_0_0", "4_0_0", "5_0_0", "6_0_0", "7_0_0", "8_0_0", "9_0_0", "10_0_0", "11_0_0" };
        #endregion

        #region Armored Train

        public static Vector3 StartHeistMarker = new Vector3(-1348.811f, 137.73f, -96.12f);

        #endregion;

        #region Mission_Objects

        public partial class MissionOjects
        {
            /// <summary>
            /// DeleteEntites enumerates this list without checking it for null, so it must be
            /// assigned before that call.
            /// </summary>
            public List<ObjectPlacementMap> Entities { get; set; }

            /// <summary>
            /// Thin wrapper that passes every argument, in order and without checks, to the
            /// ATTACH_ENTITY_TO_ENTITY native.
            /// </summary>
            public void ATTACH_ENTITY_TO_ENTITY(Entity entity1, Entity entity2, int boneIndex, float xPos, float yPos, float zPos, float xRot, float yRot, float zRot, bool p9, bool useSoftPinning, bool collision, bool isPed, int vertexIndex, bool fixedRot)
            {
                Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, entity1, entity2, boneIndex, xPos, yPos, zPos, xRot, yRot, zRot, p9, useSoftPinning, collision, isPed, vertexIndex, fixedRot);
            }

            /// <summary>
            /// For each record it deletes the blip, the radius blip and the entity, each only if
            /// non-null. It neither clears the list nor nulls the properties, so the records still
            /// hold the deleted objects afterwards.
            /// </summary>
            public void DeleteEntites()
            {
                foreach (ObjectPlacementMap Prop in Entities)
                {
                    if (Prop.Blip != null) { Prop.Blip.Delete(); }
                    if (Prop.RadiusBlip != null) { Prop.RadiusBlip.Delete(); }
                    if (Prop.Entity != null) { Prop.Entity.Delete(); }
                }
            }


        }

        #endregion

        #region MenuVariables

        /// <summary>
        /// Static, so one value is shared by all script instances. It starts at 50.
        /// </summary>
        public static int Mod_Difficulty = 50;




        #endregion

        /// <summary>
        /// Describes one thing to place in the world: model hashes, position and rotation, vehicle
        /// colours and livery, ped weapon, health, scenario and animation, plus attachment data.
        /// Four constructors fill different subsets of these fields. CreateObjatCoords then spawns
        /// the entity, stores it in Entity, and sets PlacedObj and SpawnDist only if the spawn
        /// produced an entity.
        /// </summary>
        public class ObjectPlacementMap
        {
            /// <summary>
            /// Stays 0 until a successful CreateObjatCoords sets it to 100.
            /// </summary>
            public float SpawnDist = 0;
            public Entity Entity { get; set; }
            public Vehicle Veh { get; set; }
            public Prop Prop { get; set; }
            public Ped Ped { get; set; }
            public bool PlacedObj { get; set; }
            public Blip Blip { get; set; }

            public Blip RadiusBlip { get; set; }

            /// <summary>
            /// The first model CreateObjatCoords tries. If RequestModel(Hash) reports an invalid
            /// model, Inputtedhash is used instead.
            /// </summary>
            public int Hash { get; set; }

            public Ped GunnerPed { get; set; }
            public Prop MainProp { get; set; }
            public Vector3 Position { get; set; }
            public Vector3 Rotation { get; set; }

            public VehicleColor Primary { get; set; }
            public VehicleColor Secondary { get; set; }
            public VehicleColor Pearlescent { get; set; }
            public int Livery { get; set; }

            /// <summary>
            /// uint.MaxValue means "give no weapon"; any other value is handed to Weapons.Give.
            /// </summary>
            public uint WeaponHash { get; set; }
            /// <summary>
            /// Picks the entity kind: checked as a ped model first, then as a vehicle model, and
            /// otherwise treated as a prop. It is also the fallback model when Hash is invalid.
            /// </summary>
            public uint Inputtedhash { get; set; }
            public int Health { get; set; }
            public int Armour { get; set; }
            /// <summary>
            /// For peds, the exact string "false" skips the scenario. Equals is called on this
            /// value, so a ped record needs it set to a non-null string.
            /// </summary>
            public string Scenario { get; set; }

            public ObjectType ObjType { get; set; }
            public VehicleHash VehicleHash { get; set; }

            /// <summary>
            /// For peds, an animation plays only when both AnimDict and AnimName differ from the
            /// string "None". Both are dereferenced, so neither may be null on that path.
            /// </summary>
            public string AnimDict { get; set; }
            public string AnimName { get; set; }

            public int EntityHandle { get; set; }
            public int EntityToAttachToHandle { get; set; }
            public int EntityToAttachBone { get; set; }
            public Vector3 EntityToAttachOffset { get; set; }
            public Vector3 EntityToAttachRotation { get; set; }


            public ObjectPlacementMap()
            {

            }
            /// <summary>
            /// Vehicle record. M goes to Hash, H to Inputtedhash, and the colour ints are cast to
            /// VehicleColor. Rotation is first set to the attach rotation Rot and then overwritten
            /// by R, so R is the rotation that counts. Weapon, health and scenario fields keep
            /// their defaults.
            /// </summary>
            public ObjectPlacementMap(int M, int AttH, uint H, Vector3 P, Vector3 R, int PC, int SC, int pearl, int L, int HTAT, int Bone, Vector3 Offset, Vector3 Rot)
            {
                EntityHandle = AttH;

                EntityToAttachToHandle = HTAT;
                EntityToAttachBone = Bone;
                EntityToAttachOffset = Offset;
                EntityToAttachRotation = Rot;

                Rotation = Rot;

                Inputtedhash = H;

                Primary = (VehicleColor)PC;
                Secondary = (VehicleColor)SC;
                Pearlescent = (VehicleColor)pearl;
                Livery = L;
                Hash = M;
                Position = P;
                Rotation = R;
            }
            /// <summary>
            /// Ped record: weapon W, health HP, armour Am, scenario and animation names. Rotation
            /// is taken from R only. Colours and livery keep their defaults.
            /// </summary>
            public ObjectPlacementMap(int M, int AttH, uint H, Vector3 P, Vector3 R, uint W, int HP, int Am, string Scen, string AnimD, string AnimN, int HTAT, int Bone, Vector3 Offset, Vector3 Rot)
            {
                EntityHandle = AttH;

                EntityToAttachToHandle = HTAT;
                EntityToAttachBone = Bone;
                EntityToAttachOffset = Offset;
                EntityToAttachRotation = Rot;


                Scenario = Scen;
                AnimDict = AnimD;
                AnimName = AnimN;


                Armour = Am;
                Health = HP;

                Inputtedhash = H;
                WeaponHash = W;
                Hash = M;
                Position = P;
                Rotation = R;
            }
            /// <summary>
            /// Record with no colour or ped data, used for props. As in the vehicle constructor,
            /// Rotation is set to Rot and then replaced by R.
            /// </summary>
            public ObjectPlacementMap(int M, int AttH, uint H, Vector3 P, Vector3 R, int HTAT, int Bone, Vector3 Offset, Vector3 Rot)
            {
                EntityHandle = AttH;

                EntityToAttachToHandle = HTAT;
                EntityToAttachBone = Bone;
                EntityToAttachOffset = Offset;
                EntityToAttachRotation = Rot;

                Rotation = Rot;

                Hash = M;
                Position = P;
                Rotation = R;
            }

            /// <summary>
            /// Simple record whose heading R becomes the Z rotation. The parameter H is not stored,
            /// so Inputtedhash keeps its default of 0 and all other fields keep their defaults.
            /// </summary>
            public ObjectPlacementMap(int M, int H, Vector3 P, float R)
            {
                Hash = M;
                Position = P;
                Rotation = new Vector3(0f, 0f, R);
            }

            /// <summary>
            /// Same spawn path as the parameterless overload, except that a spawned ped is also
            /// wrapped in a SmartAI and appended to the caller's list. The list must not be null on
            /// the ped path.
            /// </summary>
            public void CreateObjatCoords(List<SmartAI> merryweather)
            {
                // RequestModel loads the model (or gives up) before returning. The ped test is
                // tried before the vehicle test, so a hash accepted as a ped never reaches the
                // vehicle branch.
                if (RequestModel(Inputtedhash, ObjectType.Ped).IsPed)
                {
                    // Hash wins when it names a valid model; otherwise Inputtedhash is requested
                    // again as a ped model. Either call can block until the model loads.
                    if (RequestModel(Hash).IsValid == true)
                    {
                        Entity = World.CreatePed(RequestModel(Hash), Position, Rotation.Z);
                    }
                    else
                    {
                        Entity = World.CreatePed(RequestModel(Inputtedhash, ObjectType.Ped), Position, Rotation.Z);
                    }
                    if (Entity != null)
                    {
                        // Peds are spawned invincible and frozen in place. Later,
                        // SET_ENTITY_CAN_BE_DAMAGED is also called with true.
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);

                        Ped = (Ped)Entity;
                        if (WeaponHash != uint.MaxValue)
                        {
                            // The ped gets 9999 rounds, and the two true flags equip the weapon in
                            // hand.
                            Ped.Weapons.Give((WeaponHash)WeaponHash, 9999, true, true);
                        }
                        // Registered before health, armour and tasks are applied, so the SmartAI
                        // wraps the same Ped object those later steps modify.
                        merryweather.Add(new SmartAI(Ped));

                        Ped.Health = Health;
                        Ped.Armor = Armour;

                        if (Scenario.Equals("false") == false)
                        {
                            // The scenario plays at the record's own position and Z heading, not
                            // at some separate target.
                            Function.Call(GTA.Native.Hash.TASK_START_SCENARIO_AT_POSITION, Ped,
                                Scenario, Position.X, Position.Y, Position.Z, Rotation.Z, 0, 0, 1);
                        }

                        if (AnimDict.Equals("None") == false && AnimName.Equals("None") == false)
                        {
                            // Duration -1 with the Loop flag keeps the animation playing until
                            // another task replaces it.
                            Ped.Task.PlayAnimation(AnimDict, AnimName, 1f, -1, AnimationFlags.Loop);
                        }
                    }

                }
                else if (RequestModel(Inputtedhash, ObjectType.Vehicle).IsVehicle)
                {
                    if (RequestModel(Hash).IsValid == true)
                    {
                        Entity = World.CreateVehicle(RequestModel(Hash), Position, Rotation.Z);
                    }
                    else
                    {
                        Entity = World.CreateVehicle(RequestModel(Inputtedhash, ObjectType.Vehicle), Position, Rotation.Z);
                    }
                    if (Entity != null)
                    {
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);

                        Vehicle vehicle = (Vehicle)Entity;
                        // Mod kit 0 is set before SET_VEHICLE_MOD, since vehicle mods are applied
                        // only after a kit has been chosen.
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);

                        Function.Call(GTA.Native.Hash.SET_VEHICLE_COLOURS, vehicle, (int)Primary, (int)Secondary);
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_EXTRA_COLOURS, vehicle, (int)Pearlescent, 0);
                        // Writes Livery into mod slot 48. The pearlescent value goes to the
                        // extra-colour call, with wheel colour 0.
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_MOD, vehicle, 48, Livery, true);
                    }
                }
                else
                {
                    if (RequestModel(Hash).IsValid == true)
                    {
                        // The prop is created at Position and Rotation. Position and Rotation are
                        // then set again and the prop frozen again inside the try.
                        Entity = World.CreateProp(RequestModel(Hash), Position, Rotation, true, false);
                    }
                    else
                    {
                        Entity = World.CreateProp(RequestModel(Inputtedhash, ObjectType.Prop), Position, Rotation, true, false);
                    }
                    // Any exception in this block is swallowed. If CreateProp returned null,
                    // Entity stays null and the final null check skips the finishing steps.
                    try
                    {
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                        Entity.Position = Position;
                        Entity.Rotation = Rotation;

                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                    }
                    catch
                    {

                    }
                }
                // These steps run only for a spawned entity, so PlacedObj being true tells callers
                // the spawn worked. Props get one more freeze, and every kind gets a 3000 LOD
                // distance.
                if (Entity != null)
                {
                    Function.Call(GTA.Native.Hash.SET_ENTITY_CAN_BE_DAMAGED, Entity, true, true);

                    if (Entity.Model.IsPed == false && Entity.Model.IsVehicle == false)
                    {
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                    }
                    Entity.LodDistance = 3000;
                    SpawnDist = 100f;
                    PlacedObj = true;
                }
            }
            /// <summary>
            /// Overload for callers without a SmartAI list. It is step for step the same as the
            /// list version, minus the SmartAI registration.
            /// </summary>
            public void CreateObjatCoords()
            {
                if (RequestModel(Inputtedhash, ObjectType.Ped).IsPed)
                {
                    if (RequestModel(Hash).IsValid == true)
                    {
                        Entity = World.CreatePed(RequestModel(Hash), Position, Rotation.Z);
                    }
                    else
                    {
                        Entity = World.CreatePed(RequestModel(Inputtedhash, ObjectType.Ped), Position, Rotation.Z);
                    }
                    if (Entity != null)
                    {
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);

                        Ped = (Ped)Entity;
                        if (WeaponHash != uint.MaxValue)
                        {
                            Ped.Weapons.Give((WeaponHash)WeaponHash, 9999, true, true);
                        }


                        Ped.Health = Health;
                        Ped.Armor = Armour;

                        if (Scenario.Equals("false") == false)
                        {
                            Function.Call(GTA.Native.Hash.TASK_START_SCENARIO_AT_POSITION, Ped,
                                Scenario, Position.X, Position.Y, Position.Z, Rotation.Z, 0, 0, 1);
                        }

                        if (AnimDict.Equals("None") == false && AnimName.Equals("None") == false)
                        {
                            Ped.Task.PlayAnimation(AnimDict, AnimName, 1f, -1, AnimationFlags.Loop);
                        }
                    }

                }
                else if (RequestModel(Inputtedhash, ObjectType.Vehicle).IsVehicle)
                {
                    if (RequestModel(Hash).IsValid == true)
                    {
                        Entity = World.CreateVehicle(RequestModel(Hash), Position, Rotation.Z);
                    }
                    else
                    {
                        Entity = World.CreateVehicle(RequestModel(Inputtedhash, ObjectType.Vehicle), Position, Rotation.Z);
                    }
                    if (Entity != null)
                    {
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);

                        Vehicle vehicle = (Vehicle)Entity;
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);

                        Function.Call(GTA.Native.Hash.SET_VEHICLE_COLOURS, vehicle, (int)Primary, (int)Secondary);
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_EXTRA_COLOURS, vehicle, (int)Pearlescent, 0);
                        Function.Call(GTA.Native.Hash.SET_VEHICLE_MOD, vehicle, 48, Livery, true);
                    }
                }
                else
                {
                    if (RequestModel(Hash).IsValid == true)
                    {
                        Entity = World.CreateProp(RequestModel(Hash), Position, Rotation, true, false);
                    }
                    else
                    {
                        Entity = World.CreateProp(RequestModel(Inputtedhash, ObjectType.Prop), Position, Rotation, true, false);
                    }
                    try
                    {
                        Function.Call(GTA.Native.Hash.SET_ENTITY_INVINCIBLE, Entity, true);
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                        Entity.Position = Position;
                        Entity.Rotation = Rotation;

                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                    }
                    catch
                    {

                    }
                }
                if (Entity != null)
                {
                    Function.Call(GTA.Native.Hash.SET_ENTITY_CAN_BE_DAMAGED, Entity, true, true);

                    if (Entity.Model.IsPed == false && Entity.Model.IsVehicle == false)
                    {
                        Function.Call(GTA.Native.Hash.FREEZE_ENTITY_POSITION, Entity, true);
                    }
                    Entity.LodDistance = 3000;
                    SpawnDist = 100f;
                    PlacedObj = true;
                }
            }

            /// <summary>
            /// Builds the model through PedHash, VehicleHash or a plain int cast, according to
            /// Type. The (int) cast is unchecked, so hashes above int.MaxValue become negative ints
            /// with the same bits. Request(50) waits up to 50 ms. If the model then exists in the
            /// game image and is valid, the loop spins one tick at a time with no upper bound until
            /// it is loaded, and the model is returned. Otherwise the model is marked as no longer
            /// needed and returned unloaded, so callers must check IsPed, IsVehicle or IsValid. For
            /// an ObjectType other than these three, the int-cast model is returned without a
            /// request.
            /// </summary>
            public Model RequestModel(uint Name, ObjectType Type)
            {
                Model model = new Model((int)Name);
                if (Type == ObjectType.Ped)
                {
                    model = new Model((PedHash)Name);
                    model.Request(50);

                    if (model.IsInCdImage == true && model.IsValid == true)
                    {
                        while (!model.IsLoaded)
                            Script.Wait(1);
                        return model;
                    }
                    // The invalid model is released but still returned. Since Type matches only
                    // one of the three blocks, the function then falls through to the final
                    // return.
                    model.MarkAsNoLongerNeeded();
                }

                if (Type == ObjectType.Vehicle)
                {
                    model = new Model((VehicleHash)Name);
                    model.Request(50);

                    if (model.IsInCdImage == true && model.IsValid == true)
                    {
                        while (!model.IsLoaded)
                            Script.Wait(1);
                        return model;
                    }
                    model.MarkAsNoLongerNeeded();
                }

                if (Type == ObjectType.Prop)
                {
                    model = new Model((int)Name);
                    model.Request(50);

                    if (model.IsInCdImage == true && model.IsValid == true)
                    {
                        while (!model.IsLoaded)
                            Script.Wait(1);
                        return model;
                    }
                    model.MarkAsNoLongerNeeded();
                }

                return model;
            }
            /// <summary>
            /// Single-path version for int hashes, used on Hash before spawning. Invalid or missing
            /// models come back unloaded, and IsValid on the result decides whether Inputtedhash is
            /// used instead.
            /// </summary>
            public Model RequestModel(int Name)
            {
                Model model = new Model(Name);
                model.Request(50);

                if (model.IsInCdImage == true && model.IsValid == true)
                {
                    while (!model.IsLoaded)
                        Script.Wait(1);
                    return model;
                }
                else
                {
                    model.MarkAsNoLongerNeeded();
                    return model;
                }
            }
            /// <summary>
            /// Same load-and-wait pattern as the other overloads, but with a 250 ms request wait.
            /// </summary>
            public Model RequestModel(VehicleHash Name)
            {
                Model model = new Model(Name);
                model.Request(250);

                if (model.IsInCdImage == true && model.IsValid == true)
                {
                    while (!model.IsLoaded)
                        Script.Wait(1);
                    return model;
                }
                else
                {
                    model.MarkAsNoLongerNeeded();
                    return model;
                }
            }

        }

        #region onShutdown

        /// <summary>
        /// Cleanup handler. It stops all music events first, then deletes each entity and blip the
        /// script holds. Every single reference is null-checked, but the MerryweatherPeds and
        /// MerryweatherVehicles lists are enumerated directly. Deleted references are left in the
        /// fields.
        /// </summary>
        private void OnShutdown(object sender, EventArgs e)
        {
            if (true)
            {
                StopAllMusicEvents();

                if (Tuner_Gear_Objects != null) { Tuner_Gear_Objects.DeleteEntites(); }


                if (BackupHeli != null) { BackupHeli.Delete(); }
                if (EndCutscenePed1 != null) { EndCutscenePed1.Delete(); }
                if (EndCutscenePed2 != null) { EndCutscenePed2.Delete(); }
                if (EndCutscenePed3 != null) { EndCutscenePed3.Delete(); }
                if (KDJ != null) { KDJ.Delete(); }
                if (KDJCar != null) { KDJCar.Delete(); }
                // DeleteEntites removes each record's entity and both of its blips.
                if (Mission_0_Objects != null) { Mission_0_Objects.DeleteEntites(); }
                if (SessantaCar != null) { SessantaCar.Delete(); }
                if (AutoshopMarker != null) { AutoshopMarker.Delete(); }
                foreach (Ped p in MerryweatherPeds)
                {
                    if (p != null)
                    {
                        p.Delete();
                    }
                }
                foreach (Vehicle v in MerryweatherVehicles)
                {
                    if (v != null)
                    {
                        v.Delete();
                    }
                }
                if (missionBlip1 != null) { missionBlip1.Delete(); }
                if (RadiusBlip1 != null) { RadiusBlip1.Delete(); }
                if (missionBlip2 != null) { missionBlip2.Delete(); }
                if (RadiusBlip2 != null) { RadiusBlip2.Delete(); }

               


                if (CutscenePed1 != null) { CutscenePed1.Delete(); }
                if (CutscenePed2 != null) { CutscenePed2.Delete(); }
                if (CutscenePed3 != null) { CutscenePed3.Delete(); }

                if (AreaBlip != null) { AreaBlip.Delete(); }

                // Train teardown order: the radius and delivery-point objects, then the lists of
                // cars, attacking peds, secondary props, turrets and brake cylinders, then the
                // train, then each carriage's two robbable containers.
                if (ArmouredTrainTest != null)
                {
                    if (ArmouredTrainTest.Radius != null) { ArmouredTrainTest.Radius.Delete(); }

                    if (ArmouredTrainTest.DeliveryPoint != null) { ArmouredTrainTest.DeliveryPoint.Delete(); }

                    if (ArmouredTrainTest.TrainCars.Count > 0)
                    {
                        foreach (Vehicle v in ArmouredTrainTest.TrainCars)
                        {
                            if (v != null)
                            {
                                v.Delete();
                            }
                        }
                    }

                    if (ArmouredTrainTest.AttackingPeds.Count > 0)
                    {
                        foreach (Ped v in ArmouredTrainTest.AttackingPeds)
                        {
                            if (v != null)
                            {
                                v.Delete();
                            }
                        }
                    }
                    if (ArmouredTrainTest.SecondaryProps.Count > 0)
                    {
                        foreach (Prop v in ArmouredTrainTest.SecondaryProps)
                        {
                            if (v != null)
                            {
                                v.Delete();
                            }
                        }
                    }
                    if (ArmouredTrainTest.Turrets.Count > 0)
                    {
                        foreach (Vehicle v in ArmouredTrainTest.Turrets)
                        {
                            if (v != null)
                            {
                                v.Delete();
                            }
                        }
                    }
                    if (ArmouredTrainTest.BrakeCylinders.Count > 0)
                    {
                        foreach (Prop v in ArmouredTrainTest.BrakeCylinders)
                        {
                            if (v != null)
                            {
                                v.Delete();
                            }
                        }
                    }

                    if (ArmouredTrainTest.Train != null) { ArmouredTrainTest.Train.Delete(); }
                    foreach (ArmouredTrainCarrage Carrage in ArmouredTrainTest.TrainArmouredCarrages)
                    {
                        if (Carrage.RobbableContainer1 != null)
                        {
                            // Only the Entity of each interior record is deleted here. Unlike
                            // DeleteEntites, their Blip and RadiusBlip are not touched.
                            foreach (ObjectPlacementMap objectPlacementMap in Carrage.RobbableContainer1.InteriorObjects)
                            {
                                if (objectPlacementMap.Entity != null) { objectPlacementMap.Entity.Delete(); }
                            }

                            if (Carrage.RobbableContainer1.FakeContainer != null)
                            {
                                Carrage.RobbableContainer1.FakeContainer.Delete();
                            }
                            if (Carrage.RobbableContainer1.TrainCar != null)
                            {
                                Carrage.RobbableContainer1.TrainCar.Delete();
                            }
                            if (Carrage.RobbableContainer1.Lock != null)
                            {
                                Carrage.RobbableContainer1.Lock.Delete();
                            }
                            if (Carrage.RobbableContainer1.Table != null)
                            {
                                Carrage.RobbableContainer1.Table.Delete();
                            }
                            if (Carrage.RobbableContainer1.Passenger != null)
                            {
                                Carrage.RobbableContainer1.Passenger.Delete();
                            }
                            if (Carrage.RobbableContainer1.Driver != null)
                            {
                                Carrage.RobbableContainer1.Driver.Delete();
                            }
                            if (Carrage.RobbableContainer1.Saw != null)
                            {
                                Carrage.RobbableContainer1.Saw.Delete();
                            }
                            if (Carrage.RobbableContainer1.Bag != null)
                            {
                                Carrage.RobbableContainer1.Bag.Delete();
                            }
                            
                        }
                        // The second container gets the same sequence as the first: interior
                        // entities, then fake container, train car, lock, table, passenger,
                        // driver, saw and bag.
                        if (Carrage.RobbableContainer2 != null)
                        {
                            foreach (ObjectPlacementMap objectPlacementMap in Carrage.RobbableContainer2.InteriorObjects)
                            {
                                if (objectPlacementMap.Entity != null) { objectPlacementMap.Entity.Delete(); }
                            }
                            if (Carrage.RobbableContainer2.FakeContainer != null)
                            {
                                Carrage.RobbableContainer2.FakeContainer.Delete();
                            }
                            if (Carrage.RobbableContainer2.TrainCar != null)
                            {
                                Carrage.RobbableContainer2.TrainCar.Delete();
                            }
                            if (Carrage.RobbableContainer2.Lock != null)
                            {
                                Carrage.RobbableContainer2.Lock.Delete();
                            }
                            if (Carrage.RobbableContainer2.Table != null)
                            {
                                Carrage.RobbableContainer2.Table.Delete();
                            }
                            if (Carrage.RobbableContainer2.Passenger != null)
                            {
                                Carrage.RobbableContainer2.Passenger.Delete();
                            }
                            if (Carrage.RobbableContainer2.Driver != null)
                            {
                                Carrage.RobbableContainer2.Driver.Delete();
                            }
                            if (Carrage.RobbableContainer2.Saw != null)
                            {
                                Carrage.RobbableContainer2.Saw.Delete();
                            }
                            if (Carrage.RobbableContainer2.Bag != null)
                            {
                                Carrage.RobbableContainer2.Bag.Delete();
                            }
                        }
                    }
                }



                // The mission object sets are cleared last, each through DeleteEntites. The
                // clipboard and bag option sets are handled separately from Mission_1_Objects.
                if (Mission_1_Objects != null) { Mission_1_Objects.DeleteEntites(); }
                if (Mission_1_Objects_ClipboardOptions != null) { Mission_1_Objects_ClipboardOptions.DeleteEntites(); }
                if (Mission_1_Objects_BagOptions != null) { Mission_1_Objects_BagOptions.DeleteEntites(); }
                if (Mission_2_Objects != null) { Mission_2_Objects.DeleteEntites(); }
                if (Mission_3_Objects != null) { Mission_3_Objects.DeleteEntites(); }
            }
        }
        #endregion;
    }
}
