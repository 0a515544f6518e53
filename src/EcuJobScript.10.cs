/*
 * Spawns and arranges a mission's placed entities, and holds data for crate vehicles and robbable
 * containers. CreateEntites calls DeleteEntites, then makes several passes over the shared
 * Entities list: spawn each entry, place it, attach it to another entry matched by handle, and
 * finally unfreeze, make destructible and repair. Every pass after spawning skips entries whose
 * Entity is null. BusinessCrateVehicleData only wraps a list of placement entries.
 * RobbableContainer offers blocking model-request helpers and auto-properties for a container
 * robbery.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using GTA;
using System.Drawing.Imaging;
using GTA.Native;
using GTA.Math;
using GTA.UI;
using LemonUI;
using LemonUI.Menus;
using LemonUI.TimerBars;
using LemonUI.Scaleform;
using GTA.NaturalMotion;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {

        public partial class MissionOjects
        {
            /// <summary>
            /// Spawning, placing and attaching are separate passes so that an entry can attach to
            /// an entry that comes later in the list, because every entity already exists before
            /// any attachment is tried.
            /// </summary>
            public void CreateEntites() // Create them then edit them to the right spot
            {
                DeleteEntites(); // Clear the World first, incase we call them again
                foreach (var Ent in Entities) // We create the objects here
                {
                    Ent.CreateObjatCoords(); // Create the Object(s), then set their properties
                }
                // Position and rotation are applied here for every spawned entity, including ones
                // that will be attached in the next pass.
                foreach (var Ent in Entities) // Set positions and everything
                {
                    if (Ent.Entity != null) // Make sure its not null
                    {
                        Ent.Entity.Position = Ent.Position;
                        Ent.Entity.Rotation = Ent.Rotation;
                    }
                }
                foreach (var Ent in Entities) // Attach if not attached
                {
                    if (Ent.Entity != null)
                    {
                        if (Ent.EntityToAttachToHandle != -1) // if its -1 we dont attach it
                        {
                            // A linear search over the same list for each attached entry; with n
                            // entries this is up to n times n checks.
                            foreach (var Ent2 in Entities) // This is to get the right entity
                            {
                                if (Ent2.Entity != null)
                                {   // Found it
                                    // Matching stops at the first entry with an equal
                                    // EntityHandle. If handles repeat, only the first one is used.
                                    // For example, an entry with EntityToAttachToHandle 5 attaches
                                    // to the first entry whose EntityHandle is 5.
                                    if (Ent.EntityToAttachToHandle == Ent2.EntityHandle)
                                    {
                                        // This writes 0 back into the placement entry itself, so
                                        // later calls to CreateEntites see bone 0 rather than -1.
                                        if (Ent.EntityToAttachBone == -1) // Fall back to the root bone
                                        {
                                            Ent.EntityToAttachBone = 0;
                                        }
                                        Ent.Entity.Position = Ent.Position; // Reset pos and rotation first, some objects dont attach well without this
                                        Ent.Entity.Rotation = Ent.Rotation;
                                        // Passes the entry's bone and the X, Y and Z parts of its
                                        // attach offset and attach rotation, taken from the
                                        // placement data.
                                        ATTACH_ENTITY_TO_ENTITY(Ent.Entity, Ent2.Entity, Ent.EntityToAttachBone, Ent.EntityToAttachOffset.X, Ent.EntityToAttachOffset.Y, Ent.EntityToAttachOffset.Z, Ent.EntityToAttachRotation.X, Ent.EntityToAttachRotation.Y, Ent.EntityToAttachRotation.Z, false, false, false, false, 2, true);
                                        // Attached vehicles are repaired straight after attaching,
                                        // and they are repaired again in the final pass.
                                        if (Ent.Entity.Model.IsVehicle) // Repair the vehicle and restore its engine and body health
                                        {
                                            Vehicle Veh = (Vehicle)Ent.Entity;
                                            Function.Call(Hash.SET_VEHICLE_FIXED, Veh);
                                            Function.Call(Hash.SET_VEHICLE_DEFORMATION_FIXED, Veh);
                                            Function.Call(Hash.SET_VEHICLE_ENGINE_HEALTH, Veh, 1000f);
                                            Function.Call(Hash.SET_VEHICLE_BODY_HEALTH, Veh, 1000f);
                                        }
                                        // Called for both orderings of the pair, so the two
                                        // entities are treated the same way.
                                        Function.Call(Hash.SET_ENTITY_NO_COLLISION_ENTITY, Ent.Entity, Ent2.Entity, false);
                                        Function.Call(Hash.SET_ENTITY_NO_COLLISION_ENTITY, Ent2.Entity, Ent.Entity, false);
                                        break; // break because we found the entity and done with it!
                                    }
                                }
                            }
                        }
                    }
                }
                // Props keep whatever frozen state they had, because only vehicles and peds are
                // unfrozen here. Invincibility is cleared on every spawned entity.
                foreach (var Ent in Entities) // Unfreeze vehicles and peds, and make them destructible
                {
                    if (Ent.Entity != null)
                    {
                        if (Ent.Entity.Model.IsVehicle || Ent.Entity.Model.IsPed)
                        {
                            Function.Call(Hash.FREEZE_ENTITY_POSITION, Ent.Entity, false);
                        }
                        Function.Call(Hash.SET_ENTITY_INVINCIBLE, Ent.Entity, false);
                        // This repair covers every vehicle, including vehicles that were never
                        // attached.
                        if (Ent.Entity.Model.IsVehicle)// Repair
                        {
                            Vehicle Veh = (Vehicle)Ent.Entity;
                            Function.Call(Hash.SET_VEHICLE_FIXED, Veh);
                            Function.Call(Hash.SET_VEHICLE_DEFORMATION_FIXED, Veh);
                            Function.Call(Hash.SET_VEHICLE_ENGINE_HEALTH, Veh, 1000f);
                            Function.Call(Hash.SET_VEHICLE_BODY_HEALTH, Veh, 1000f);
                        }
                    }
                }
            }
            public MissionOjects()
            {
            }

            /// <summary>
            /// Stores the caller's list reference, not a copy. Changes such as the bone fallback
            /// therefore show up in the caller's entries.
            /// </summary>
            public MissionOjects(List<ObjectPlacementMap> ListOfEntities)
            {
                Entities = ListOfEntities;
            }
        }

        /// <summary>
        /// Holds a list of placement entries for a vehicle and adds no logic of its own.
        /// </summary>
        public class BusinessCrateVehicleData
        {
            public List<ObjectPlacementMap> VehicleData
            {
                get;
                set;
            }

            public BusinessCrateVehicleData()
            {
            }

            public BusinessCrateVehicleData(List<ObjectPlacementMap> VD)
            {
                VehicleData = VD;
            }

        }


        public partial class RobbableContainer
        {
            public int ParticleTimer { get; set; }
            /// <summary>
            /// Requests the model with a 250 ms wait. If the model is in the CD image and valid, it
            /// polls every 50 ms with no upper limit until the model is loaded. Otherwise it marks
            /// the model as no longer needed and still returns it, so the caller gets a model that
            /// is not loaded and must check it before using it.
            /// </summary>
            public Model RequestModel(string Name)
            {
                Model Mo = new Model(Name);
                Mo.Request(250);
                if (Mo.IsInCdImage && Mo.IsValid)
                {
                    while (!Mo.IsLoaded) Wait(50);
                    return Mo;
                }
                else
                {
                    Mo.MarkAsNoLongerNeeded();
                }
                return Mo;
            }
            /// <summary>
            /// Same steps as the string overload, keyed by a numeric hash.
            /// </summary>
            public Model RequestModel(int Name)
            {
                Model Mo = new Model(Name);
                Mo.Request(250);
                if (Mo.IsInCdImage && Mo.IsValid)
                {
                    while (!Mo.IsLoaded) Wait(50);
                    return Mo;
                }
                else
                {
                    Mo.MarkAsNoLongerNeeded();
                }
                return Mo;
            }
            /// <summary>
            /// Same steps as the string overload, keyed by a ped hash.
            /// </summary>
            public Model RequestModel(PedHash Name)
            {
                Model Mo = new Model(Name);
                Mo.Request(250);
                if (Mo.IsInCdImage && Mo.IsValid)
                {
                    while (!Mo.IsLoaded) Wait(50);
                    return Mo;
                }
                else
                {
                    Mo.MarkAsNoLongerNeeded();
                }
                return Mo;
            }
            /// <summary>
            /// Same steps as the string overload, keyed by a vehicle hash.
            /// </summary>
            public Model RequestModel(VehicleHash Name)
            {
                Model Mo = new Model(Name);
                Mo.Request(250);
                if (Mo.IsInCdImage && Mo.IsValid)
                {
                    while (!Mo.IsLoaded) Wait(50);
                    return Mo;
                }
                else
                {
                    Mo.MarkAsNoLongerNeeded();
                }
                return Mo;
            }
            /// <summary>
            /// These auto-properties have no logic. Until they are set, they hold zero, false or
            /// null.
            /// </summary>
            public int containerswitch { get; set; }
            public bool OpeningContainer { get; set; }
            public bool OpenedContainer { get; set; }
            public Prop Saw { get; set; }
            public Prop Bag { get; set; }
            public int SyncScene { get; set; }
            public int SyncScene2 { get; set; }
            public int SawTimer { get; set; }
            public Prop Table { get; set; }
            public Prop FakeContainer { get; set; }
            public Prop Lock { get; set; }
            public Prop Loot { get; set; }
            /// <summary>
            /// Starts as null. Callers must assign a list before iterating it.
            /// </summary>
            public List<ObjectPlacementMap> InteriorObjects { get; set; }
            public Vehicle TrainCar { get; set; }
            public int Type { get; set; }
            public bool ContainsAnECU { get; set; }
            public bool PlayingPTFX { get; set; }
            public float SceneRate { get; set; }
            public int Sound { get; set; }
            public int ParticleFx { get; set; }
            public int RobbableType { get; set; }
            public bool RobbedLoot { get; set; }
            public Ped Driver { get; set; }
            public Ped Passenger { get; set; }
        }
    }
}
