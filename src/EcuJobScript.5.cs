/*
 * Runs the hostile guard AI on each call. It records the player's latest weapon impact, then at
 * most once per second walks a list of SmartAI entries and issues orders to each guard by its
 * situation. A guard driving a helicopter, plane, boat or car gets vehicle attack tasks, and a
 * passenger is eventually sent out to fight. A guard on foot runs a sight cone, a raycast and a
 * proximity test; once it spots the player, it and nearby guards switch to combat, while unalerted
 * guards investigate gunshots and walk back to their post. The vehicle counters in SmartAISettings
 * are lowered by this method at most once per vehicle, guarded by the vehicle blip's alpha. The
 * per-frame despawn and missile-lock flags on Settings are cleared at the end of every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using Font = GTA.UI.Font;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : GTA.Script
    {
        /// <summary>
        /// Takes the guard list and the settings object that holds the pass timer, the last impact
        /// and the per-frame flags. Entries are read by index, and a despawned entry is removed
        /// from Merryweather in place while the loop runs, so the caller's list shrinks.
        /// </summary>
        public void RunSmartAIFuncs(List<SmartAI> Merryweather, SmartAI_Settings Settings)
        {
            // Read on every call, not only on gated passes, so an impact from any frame between
            // two passes is kept until the next pass consumes it.
            Vector3 last_position = Game.Player.Character.LastWeaponImpactPosition;
            // Readings within 5 units of the world origin are ignored. The origin vector, which
            // the pass writes back once it has used an impact, therefore never replaces a real
            // impact recorded here.
            if (GetDistance_VDIST2(new Vector3(0.0f, 0.0f, 0.0f), last_position, ">", 5.0f))
            {
                Settings.Player_LastWeaponImpactPosition = last_position;
            }

            // Gate that runs the guard logic at most once per 1000 ms of game time. With GameTime
            // at 12000, the next pass runs once GameTime passes 13000. Every counter below
            // (HeliAttackTimer, Timer, InvestigationTimeout) therefore counts passes of roughly
            // one second, not frames.
            if (Settings.MerryweatherCheck < Game.GameTime)
            {
                Settings.MerryweatherCheck = Game.GameTime + 1000;
                // Each entry is handled on its own. Only the alert step reaches beyond x, and it
                // updates nearby guards in MerryWeatherGuards.
                for (int i = 0; i < Merryweather.Count; i++)
                {
                    // Null entries, and entries without a ped, are skipped, the despawn check
                    // included.
                    SmartAI x = Merryweather[i];
                    if (x != null)
                    {
                        if (x.Ped != null)
                        {
                            // LastVehicle is the vehicle the guard sat in on an earlier pass and
                            // is refreshed further down. A vehicle is therefore first checked here
                            // on the pass after the guard entered it.
                            if (x.LastVehicle != null)
                            {
                                int occupants = x.LastVehicle.Occupants.Length;
                                // An empty vehicle counts as abandoned. A blip alpha of 255 marks
                                // a vehicle whose spawn counter has not yet been lowered. Setting
                                // it to 0 first means this path, the dead-crew path and the
                                // despawn path together lower the matching counter at most once.
                                if (occupants == 0)
                                {
                                    if (x.LastVehicle.AttachedBlip != null)
                                    {
                                        if (x.LastVehicle.AttachedBlip.Alpha == 255)
                                        {
                                            x.LastVehicle.AttachedBlip.Alpha = 0;
                                            // The counter is chosen by model class in a fixed
                                            // order: helicopter, then plane, then boat. Any other
                                            // model counts as a car.
                                            if (x.LastVehicle.Model.IsHelicopter)
                                            {
                                                SmartAISettings.SmartAI_SpawnedHelis--;
                                            }
                                            else if (x.LastVehicle.Model.IsPlane)
                                            {
                                                SmartAISettings.SmartAI_SpawnedPlanes--;
                                            }
                                            else if (x.LastVehicle.Model.IsBoat)
                                            {
                                                SmartAISettings.SmartAI_SpawnedBoats--;
                                            }
                                            else
                                            {
                                                SmartAISettings.SmartAI_SpawnedCars--;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With occupants present, the vehicle is released only when
                                    // none of them is alive or the vehicle itself is dead. One
                                    // live occupant clears the flag and keeps the vehicle counted.
                                    bool savageoccupants = true;
                                    foreach (Ped occupant in x.LastVehicle.Occupants)
                                    {
                                        if (occupant.IsAlive)
                                        {
                                            savageoccupants = false;
                                            continue;
                                        }
                                    }
                                    if (savageoccupants || x.LastVehicle.IsAlive == false)
                                    {
                                        if (x.LastVehicle.AttachedBlip != null)
                                        {
                                            if (x.LastVehicle.AttachedBlip.Alpha == 255)
                                            {
                                                x.LastVehicle.AttachedBlip.Alpha = 0;
                                                if (x.LastVehicle.Model.IsHelicopter)
                                                {
                                                    SmartAISettings.SmartAI_SpawnedHelis--;
                                                }
                                                else if (x.LastVehicle.Model.IsPlane)
                                                {
                                                    SmartAISettings.SmartAI_SpawnedPlanes--;
                                                }
                                                else if (x.LastVehicle.Model.IsBoat)
                                                {
                                                    SmartAISettings.SmartAI_SpawnedBoats--;
                                                }
                                                else
                                                {
                                                    SmartAISettings.SmartAI_SpawnedCars--;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // From here the guard's state decides its orders: either seated in a
                            // vehicle, or on foot.
                            if (x.Ped.CurrentVehicle != null)
                            {
                                x.LastVehicle = x.Ped.CurrentVehicle;
                                // Only a live driver runs the vehicle attack logic. A passenger,
                                // or a dead ped still seated, takes the else branch, which
                                // eventually sends it out to fight on foot.
                                if (x.Ped.CurrentVehicle.Driver == x.Ped && x.Ped.IsAlive)
                                {
                                    if (x.Ped.CurrentVehicle.Driver == x.Ped)
                                    {
                                        if (x.Ped.IsAlive)
                                        {
                                            // The vehicle class picks the attack mode, tested in
                                            // the same order as the counters above.
                                            if (x.Ped.CurrentVehicle.Model.IsHelicopter)
                                            {
                                                if (SmartAISettings.CanAttackPlayerInHeli)
                                                {
                                                    // HeliAttackTimer counts passes since the last
                                                    // attack window, and NextHeliAttackTimer is the gap
                                                    // set by the previous attack. With a gap of 0, the
                                                    // heli gets a window every second pass (0 becomes 1,
                                                    // then 1 > 0). With a gap of 5, it counts from 0 up
                                                    // to 6 over six passes and attacks on the seventh.
                                                    if (x.HeliAttackTimer > x.NextHeliAttackTimer)
                                                    {
                                                        bool SeenPlayer = false;
                                                        // Heading of the vector from the pilot to the
                                                        // target. It is compared with the pilot's own
                                                        // heading to decide whether the target lies ahead.
                                                        float pedHeading = (SmartAISettings.AI_Target.Position - x.Ped.Position).ToHeading();
                                                        float num = 0.0f;
                                                        // Wraps the difference when the target heading is
                                                        // near 360 so a guard facing, say, 10° still sees a
                                                        // target at 350°: 350 − 10 = 340, minus 360 gives
                                                        // −20, inside the ±45° cone. A guard facing 350°
                                                        // sees a target at 10° the same way: −340 plus 360.
                                                        if (pedHeading > 315.0f)
                                                        {
                                                            num = pedHeading - x.Ped.Heading;
                                                            if (num > 315.0f)
                                                            {
                                                                num -= 360.0f;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            num = pedHeading - x.Ped.Heading;
                                                            if (num < -315.0f)
                                                            {
                                                                num += 360.0f;
                                                            }
                                                        }

                                                        // The target counts as seen only if the wrapped
                                                        // difference is within 45° either side, a 90°
                                                        // forward cone.
                                                        if (num >= -45.0f && num <= 45.0f)
                                                        {
                                                            SeenPlayer = true;
                                                        }

                                                        Vector2 screenPos = World3DToScreen2d(x.Ped.Position);

                                                        if (SeenPlayer)
                                                        {
                                                            // Even when seen, an attack starts only with the
                                                            // target within 250 units. Either way the counter is
                                                            // reset below, so a missed window still waits the
                                                            // full gap.
                                                            if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", 250.0f))
                                                            {
                                                                Vector3 pos = SmartAISettings.AI_Target.Position;
                                                                // Roll from 0 to 99 that, with the vehicle bonus
                                                                // below, picks missiles over guns.
                                                                int index = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 100);

                                                                if (Game.Player.Character.CurrentVehicle != null)
                                                                {
                                                                    Vehicle targetveh = Game.Player.Character.CurrentVehicle;
                                                                    if (targetveh.Model.IsHelicopter)
                                                                    {
                                                                        // A player helicopter gets +35, a plane +55, any
                                                                        // other vehicle +25, and a player on foot no bonus
                                                                        // (about 39% missile chance).
                                                                        index = index + 35;
                                                                    }
                                                                    else if (targetveh.Model.IsPlane)
                                                                    {
                                                                        index = index + 55;
                                                                    }
                                                                    else
                                                                    {
                                                                        index = index + 25;
                                                                    }
                                                                }

                                                                // Missiles need a roll above 60 after the bonus, a
                                                                // model listed in AircraftWithMissiles, and
                                                                // LockMissileUseThisFrame false, and that flag is
                                                                // cleared at the end of every call. If the model is
                                                                // not listed, the gun branch runs whatever the roll.
                                                                // Chances from the roll alone are 39 in 100 against
                                                                // a player on foot, 64 against a player in a car or
                                                                // other vehicle, 74 in a helicopter and 94 in a
                                                                // plane.
                                                                if (index > 60 && SmartAISettings.AircraftWithMissiles.Contains(x.Ped.CurrentVehicle.Model.Hash) && !Settings.LockMissileUseThisFrame)
                                                                {
                                                                    // Rockets are selected before the fire order. The
                                                                    // gap is set to 5, so the heli waits about seven
                                                                    // passes before its next window.
                                                                    Function.Call(Hash.SET_CURRENT_PED_VEHICLE_WEAPON, x.Ped, VehicleWeaponHash.PlaneRocket);
                                                                    x.NextHeliAttackTimer = 5;
                                                                    Function.Call(Hash.SET_VEHICLE_SHOOT_AT_TARGET, x.Ped, SmartAISettings.AI_Target, pos.X, pos.Y, pos.Z);
                                                                }
                                                                else
                                                                {
                                                                    // The gun path keeps a gap of 0, so the heli gets
                                                                    // another window on the second pass after this one.
                                                                    // Each such attack adds a new AircraftWithWeapons
                                                                    // entry to AircraftWeaponController, naming the
                                                                    // player, the pilot and its vehicle, with 15 as the
                                                                    // last argument.
                                                                    x.NextHeliAttackTimer = 0;
                                                                    Function.Call(Hash.SET_CURRENT_PED_VEHICLE_WEAPON, x.Ped, VehicleWeaponHash.PlayerBuzzard);
                                                                    AircraftWeaponController.AircraftWithWeapons.Add(new AircraftWithWeapons(Game.Player.Character, x.Ped, x.Ped.CurrentVehicle, 15));
                                                                }
                                                            }
                                                        }
                                                        x.HeliAttackTimer = 0;
                                                    }
                                                    else
                                                    {
                                                        x.HeliAttackTimer++;
                                                    }
                                                    // The heli mission is reissued on every pass while
                                                    // the guard drives a heli, whether or not an attack
                                                    // happened, so the pilot keeps following a moving
                                                    // target.
                                                    Vector3 targetpos = SmartAISettings.AI_Target.Position;
                                                    float targetheading = (x.Ped.CurrentVehicle.Position - targetpos).ToHeading() - 180.0f;

                                                    // AI_Target may be a ped or a vehicle, and its model
                                                    // class decides which cast and mission overload is
                                                    // used. A target of neither class gets no heli
                                                    // mission here.
                                                    if (SmartAISettings.AI_Target.Model.IsPed)
                                                    {
                                                        Ped targetped_ = (Ped)SmartAISettings.AI_Target;
                                                        // A target swimming under water is followed with the
                                                        // PoliceBehaviour mission and different distance
                                                        // arguments. Any other ped target gets the Attack
                                                        // mission.
                                                        if (targetped_.IsSwimmingUnderWater)
                                                        {
                                                            Vector3 position = GenerateSpawnPos(SmartAISettings.AI_Target.Position.Around(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 50)), Nodetype.Water, false); ;
                                                            x.Ped.Task.StartHeliMission(x.Ped.CurrentVehicle, (Ped)SmartAISettings.AI_Target, VehicleMissionType.PoliceBehaviour, 60, 50.0f, (int)80.0f, 60, -1.0f, -1.0f, 0);
                                                        }
                                                        else
                                                        {
                                                            x.Ped.Task.StartHeliMission(x.Ped.CurrentVehicle, (Ped)SmartAISettings.AI_Target, VehicleMissionType.Attack, 50, 80.0f, (int)20.0f, 15, -1.0f, -1.0f, 0);
                                                        }
                                                    }

                                                    if (SmartAISettings.AI_Target.Model.IsVehicle)
                                                    {
                                                        x.Ped.Task.StartHeliMission(x.Ped.CurrentVehicle, (Vehicle)SmartAISettings.AI_Target, VehicleMissionType.Attack, 50, 80.0f, (int)20.0f, 15, -1.0f, -1.0f, 0);
                                                    }
                                                }
                                            }
                                            else if (x.Ped.CurrentVehicle.Model.IsPlane)
                                            {
                                                if (SmartAISettings.CanAttackPlayerInPlane)
                                                {
                                                    // Planes use a fixed gap of 4 instead of
                                                    // NextHeliAttackTimer. The counter climbs from 0 to
                                                    // 5 over five passes, and the plane gets its window
                                                    // on the sixth.
                                                    if (x.HeliAttackTimer > 4)
                                                    {
                                                        bool SeenPlayer = false;
                                                        // The plane's sight cone is measured toward the
                                                        // player character, while the range check and fire
                                                        // order below use AI_Target.
                                                        float pedHeading = (Game.Player.Character.Position - x.Ped.Position).ToHeading();
                                                        float num = 0.0f;
                                                        if (pedHeading > 315.0f)
                                                        {
                                                            num = pedHeading - x.Ped.Heading;
                                                            if (num > 315.0f)
                                                            {
                                                                num -= 360.0f;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            num = pedHeading - x.Ped.Heading;
                                                            if (num < -315.0f)
                                                            {
                                                                num += 360.0f;
                                                            }
                                                        }

                                                        if (num >= -45.0f && num <= 45.0f)
                                                        {
                                                            SeenPlayer = true;
                                                        }

                                                        Vector2 screenPos = World3DToScreen2d(x.Ped.Position);

                                                        if (SeenPlayer)
                                                        {
                                                            // Unlike the helicopter, a plane has no roll and no
                                                            // model list: a seen target within 250 units always
                                                            // gets a rocket fire order.
                                                            if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", 250.0f))
                                                            {
                                                                // This writes the gap field shared with the
                                                                // helicopter path, which the plane path itself does
                                                                // not read. It takes effect if this guard later
                                                                // drives a helicopter.
                                                                x.NextHeliAttackTimer = 5;
                                                                Vector3 pos = SmartAISettings.AI_Target.Position;
                                                                unchecked
                                                                {
                                                                    // The plane's jet weapon, looked up by its name
                                                                    // hash, is disabled for this pilot before rockets
                                                                    // are selected. The fire order that follows
                                                                    // therefore uses rockets.
                                                                    Function.Call(Hash.DISABLE_VEHICLE_WEAPON, true, Function.Call<int>(Hash.GET_HASH_KEY, "VEHICLE_WEAPON_PLAYER_LAZER"), x.Ped.CurrentVehicle, x.Ped);
                                                                }
                                                                Function.Call(Hash.SET_CURRENT_PED_VEHICLE_WEAPON, x.Ped, VehicleWeaponHash.PlaneRocket);
                                                                Function.Call(Hash.SET_VEHICLE_SHOOT_AT_TARGET, x.Ped, SmartAISettings.AI_Target, pos.X, pos.Y, pos.Z);
                                                            }
                                                        }

                                                        x.HeliAttackTimer = 0;
                                                    }
                                                    else
                                                    {
                                                        x.HeliAttackTimer++;
                                                    }

                                                    // As with helicopters, the plane attack mission is
                                                    // reissued on every pass, with the jet weapon
                                                    // disabled again first. A ped target gets 10.0 and a
                                                    // vehicle target -1.0 in the same argument slot.
                                                    Vector3 targetpos = SmartAISettings.AI_Target.Position;
                                                    Vector3 position = targetpos;
                                                    if (SmartAISettings.AI_Target.Model.IsPed)
                                                    {
                                                        unchecked
                                                        {
                                                            Function.Call(Hash.DISABLE_VEHICLE_WEAPON, true, Function.Call<int>(Hash.GET_HASH_KEY, "VEHICLE_WEAPON_PLAYER_LAZER"), x.Ped.CurrentVehicle, x.Ped);
                                                        }
                                                        x.Ped.Task.StartPlaneMission(x.Ped.CurrentVehicle, (Ped)SmartAISettings.AI_Target, VehicleMissionType.Attack, 100, 10.0f, (int)150.0f, 60, -1.0f, false);
                                                    }

                                                    if (SmartAISettings.AI_Target.Model.IsVehicle)
                                                    {
                                                        unchecked
                                                        {
                                                            Function.Call(Hash.DISABLE_VEHICLE_WEAPON, true, Function.Call<int>(Hash.GET_HASH_KEY, "VEHICLE_WEAPON_PLAYER_LAZER"), x.Ped.CurrentVehicle, x.Ped);
                                                        }
                                                        x.Ped.Task.StartPlaneMission(x.Ped.CurrentVehicle, (Vehicle)SmartAISettings.AI_Target, VehicleMissionType.Attack, 100, -1.0f, (int)150.0f, 60, -1.0f, false);
                                                    }
                                                }
                                            }
                                            else if (x.Ped.CurrentVehicle.Model.IsBoat)
                                            {
                                                // Boats are never given a direct fire order here.
                                                // They get boat missions only, reissued on each
                                                // pass.
                                                if (SmartAISettings.CanAttackPlayerInBoat)
                                                {
                                                    Vector3 targetpos = SmartAISettings.AI_Target.Position;
                                                    Vector3 position = targetpos;
                                                    if (SmartAISettings.AI_Target.Model.IsPed)
                                                    {
                                                        Ped targetped = (Ped)SmartAISettings.AI_Target;
                                                        // For a target under water, a guard in combat with
                                                        // the player first has its tasks cleared. The boat
                                                        // is then sent to a position from GenerateSpawnPos
                                                        // for a water node, taken around a point 0 to 74
                                                        // units from the target.
                                                        if (targetped.IsSwimmingUnderWater)
                                                        {
                                                            if (x.Ped.IsInCombatAgainst(Game.Player.Character))
                                                            {
                                                                x.Ped.Task.ClearAllImmediately();
                                                            }
                                                            Vector3 position_start = GenerateSpawnPos(SmartAISettings.AI_Target.Position.Around(Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 75)), Nodetype.Water, false); ;
                                                            if (x.Ped.CurrentVehicle != null)
                                                            {
                                                                // The mission to the chosen point and the mission
                                                                // aimed at the target entity differ in the mission
                                                                // code argument. BlockPermanentEvents stops the
                                                                // pilot from reacting to surrounding events and
                                                                // dropping that mission.
                                                                Function.Call(Hash.TASK_BOAT_MISSION, x.Ped, x.Ped.CurrentVehicle, 0, 0, position_start.X, position_start.Y, position_start.Z, 6, 100f, 786469, -1, 0, 7);
                                                                x.Ped.BlockPermanentEvents = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (x.Ped.CurrentVehicle != null)
                                                            {
                                                                Function.Call(Hash.TASK_BOAT_MISSION, x.Ped, x.Ped.CurrentVehicle, 0, SmartAISettings.AI_Target, 0.0f, 0.0f, 0.0f, 4, 100f, 786469, -1, 0, 7);
                                                                x.Ped.BlockPermanentEvents = true;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (SmartAISettings.CanAttackPlayerInCar)
                                                {
                                                    Vector3 targetpos = SmartAISettings.AI_Target.Position;
                                                    // A car driver gets at most three chase orders. Each
                                                    // order raises HeliAttackTimer, and this path never
                                                    // resets it, so later passes issue nothing while the
                                                    // guard stays at the wheel. Within 10 units of the
                                                    // player, the guard instead leaves the car and is
                                                    // ordered to fight.
                                                    if (x.HeliAttackTimer <= 2)
                                                    {
                                                        if (GetDistance_VDIST2(Game.Player.Character.Position, x.Ped.Position, ">", 10.0f))
                                                        {
                                                            // A ped target is chased through the wrapper, and a
                                                            // vehicle target goes straight to the chase native.
                                                            // Only these two classes add to the counter.
                                                            if (SmartAISettings.AI_Target.Model.IsPed)
                                                            {
                                                                x.Ped.Task.ChaseWithGroundVehicle((Ped)SmartAISettings.AI_Target);
                                                                x.HeliAttackTimer++;
                                                            }
                                                            if (SmartAISettings.AI_Target.Model.IsVehicle)
                                                            {
                                                                Function.Call(Hash.TASK_VEHICLE_CHASE, x.Ped, SmartAISettings.AI_Target);
                                                                x.HeliAttackTimer++;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (x.Ped.CurrentVehicle != null)
                                                            {
                                                                x.Ped.Task.LeaveVehicle(0);
                                                            }
                                                            x.Ped.Task.FightAgainst(Game.Player.Character);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Passengers and dead occupants wait three passes, with the
                                    // counter rising from 0 through 2 to 3. On the fourth pass the
                                    // counter is reset and the guard is told to fight the player.
                                    // If the player is more than 10 units away, the guard is told
                                    // to leave the vehicle first; otherwise it gets only the fight
                                    // order.
                                    if (x.HeliAttackTimer <= 2)
                                    {
                                        x.HeliAttackTimer++;
                                    }
                                    else
                                    {
                                        if (GetDistance_VDIST2(Game.Player.Character.Position, x.Ped.Position, ">", 10.0f))
                                        {
                                            if (x.Ped.CurrentVehicle != null)
                                            {
                                                x.Ped.Task.LeaveVehicle(0);
                                            }
                                        }
                                        x.HeliAttackTimer = 0;
                                        x.Ped.Task.FightAgainst(Game.Player.Character);
                                    }
                                }
                            }
                            else
                            {
                                // On foot. A dead guard's blip and vision cone are hidden rather
                                // than removed.
                                if (x.Ped.IsAlive == false)
                                {
                                    if (x.Ped.AttachedBlip != null)
                                    {
                                        Function.Call(Hash.SET_BLIP_SHOW_CONE, x.Ped.AttachedBlip.Handle, false);
                                        x.Ped.AttachedBlip.Alpha = 0;
                                    }
                                }
                                if (x.Ped.IsAlive)
                                {
                                    bool SeenPlayer = false;
                                    // Sight is tested only within half of Radius, and beyond that
                                    // SeenPlayer stays false. Spotting by sight therefore needs
                                    // the guard within Radius / 2, while the blip handling below
                                    // uses the full Radius.
                                    if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", (Settings.Radius / 2)))
                                    {
                                        RaycastResult ray = World.Raycast(x.Ped.GetOffsetPosition(new Vector3(0.0f, 0.5f, 0.0f)), SmartAISettings.AI_Target.Position, IntersectFlags.Everything);

                                        Vector2 screenPos = World3DToScreen2d(x.Ped.Position);
                                        // The cone is aimed at the player character, even though
                                        // the range test above uses AI_Target.
                                        float pedHeading = (Game.Player.Character.Position - x.Ped.Position).ToHeading();
                                        float num = 0.0f;
                                        // Same wrap as the aircraft test, but with a configurable
                                        // half-angle: with SeeingAngle 60, a target heading above
                                        // 300 has 360 subtracted from an over-large difference,
                                        // and an over-small one has 360 added.
                                        if (pedHeading > (360 - Settings.SeeingAngle))
                                        {
                                            num = pedHeading - x.Ped.Heading;
                                            if (num > (360 - Settings.SeeingAngle))
                                            {
                                                num -= 360.0f;
                                            }
                                        }
                                        else
                                        {
                                            num = pedHeading - x.Ped.Heading;
                                            if (num < -(360 - Settings.SeeingAngle))
                                            {
                                                num += 360.0f;
                                            }
                                        }
                                        // Example with SeeingAngle 60: guard heading 90 and target
                                        // heading 130 give 40, inside ±60, so SeenPlayer is true.
                                        // A target heading of 200 gives 110 and is not seen.
                                        if (num >= -Settings.SeeingAngle && num <= Settings.SeeingAngle)
                                        {
                                            SeenPlayer = true;
                                        }
                                        string see = SeenPlayer.ToString();
                                        if (see.Equals("True"))
                                        {
                                            see = "~g~TRUE~w~";
                                        }
                                        if (see.Equals("False"))
                                        {
                                            see = "~r~FALSE~w~";
                                        }
                                    }

                                    // Beyond Radius, the guard's blip and cone are hidden. Within
                                    // Radius, the cone follows ShowCone and the blip is shown
                                    // unless DisableAiBlip is set.
                                    if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, ">", Settings.Radius))
                                    {
                                        if (x.Ped.AttachedBlip != null)
                                        {
                                            Function.Call(Hash.SET_BLIP_SHOW_CONE, x.Ped.AttachedBlip.Handle, false);
                                            x.Ped.AttachedBlip.Alpha = 0;
                                        }
                                    }

                                    if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", Settings.Radius))
                                    {
                                        if (x.Ped.AttachedBlip != null)
                                        {
                                            Function.Call(Hash.SET_BLIP_SHOW_CONE, x.Ped.AttachedBlip.Handle, Settings.ShowCone);
                                            if (Settings.DisableAiBlip)
                                            {
                                                x.Ped.AttachedBlip.Alpha = 0;
                                            }
                                            else
                                            {
                                                x.Ped.AttachedBlip.Alpha = 255;
                                            }
                                        }
                                        // The first time a guard within Radius has no blip, its
                                        // perception is configured and its blip created. While
                                        // that blip exists, these natives do not run again.
                                        // ShowCone and the alpha setting apply from the next pass.
                                        if (x.Ped.AttachedBlip == null)
                                        {
                                            Function.Call(Hash.SET_PED_CONFIG_FLAG, x.Ped, 324, true);
                                            // Perception is derived from Radius. With Radius 60,
                                            // seeing range is 20 and hearing range 120. The visual
                                            // field centre is SeeingAngle less 5, and the field
                                            // spans 5° each way.
                                            Function.Call(Hash.SET_PED_VISUAL_FIELD_CENTER_ANGLE, x.Ped, Settings.SeeingAngle - 5.0f);
                                            Function.Call(Hash.SET_PED_SEEING_RANGE, x.Ped, (Settings.Radius / 3));
                                            Function.Call(Hash.SET_PED_HEARING_RANGE, x.Ped, Settings.Radius * 2f);
                                            Function.Call(Hash.SET_PED_VISUAL_FIELD_MAX_ANGLE, x.Ped, 5.0f);
                                            Function.Call(Hash.SET_PED_VISUAL_FIELD_MIN_ANGLE, x.Ped, -5.0f);
                                            x.Ped.AddBlip();
                                            x.Ped.AttachedBlip.Name = "Merryweather";
                                            x.Ped.AttachedBlip.Sprite = BlipSprite.Enemy;
                                            x.Ped.AttachedBlip.Color = BlipColor.Red;
                                            x.Ped.AttachedBlip.IsShortRange = true;
                                            x.Ped.AttachedBlip.Scale = 0.5f;
                                        }

                                    }

                                    // An alerted guard that is no longer in combat with the player
                                    // is ordered to fight again on every pass.
                                    if (x.HasSeenPlayer)
                                    {
                                        if (x.Ped.IsAlive == true)
                                        {
                                            if (x.Ped.IsInCombatAgainst(Game.Player.Character) == false)
                                            {
                                                x.Ped.Task.FightAgainst(Game.Player.Character);
                                            }
                                        }
                                    }

                                    // A guard that can hear the player turns toward the player for
                                    // up to 5000 ms. This happens only while the player is within
                                    // 10 units of AI_Target.
                                    if (Function.Call<bool>(Hash.CAN_PED_HEAR_PLAYER, Game.Player, x.Ped))
                                    {
                                        if (x.Ped.IsAlive)
                                        {
                                            if (GetDistance_VDIST2(Game.Player.Character.Position, SmartAISettings.AI_Target.Position, "<", 10.0f))
                                            {
                                                float heading = (Game.Player.Character.Position - x.Ped.Position).ToHeading();
                                                x.Ped.Task.AchieveHeading(heading, 5000);
                                            }
                                        }
                                    }

                                    bool shouldseenPlayer = true;
                                    // A guard reaches the line-of-sight test in two ways. A
                                    // not-yet-alerted guard must have seen the player in its cone
                                    // on this pass. Any guard within 3.5 units of the player
                                    // reaches it regardless.
                                    if (((x.HasSeenPlayer == false) && (shouldseenPlayer)  && SeenPlayer) || GetDistance_VDIST2(Game.Player.Character.Position, x.Ped.Position, "<=", 3.5f))
                                    {
                                        // The ray runs from half a unit in front of the guard to
                                        // the target, and its hit point must lie within HitRadius
                                        // of the player. A wall in between therefore blocks the
                                        // alert: with HitRadius 2, a ray stopped by a wall 15
                                        // units short of the player fails.
                                        RaycastResult ray = World.Raycast(x.Ped.GetOffsetPosition(new Vector3(0.0f, 0.5f, 0.0f)), SmartAISettings.AI_Target.Position, IntersectFlags.Everything);
                                        if (ray.DidHit || GetDistance_VDIST2(Game.Player.Character.Position, x.Ped.Position, "<=", 3.5f))
                                        {
                                            if (GetDistance_VDIST2(Game.Player.Character.Position, ray.HitPosition, "<", Settings.HitRadius))
                                            {
                                                // The alert also needs the guard within Radius,
                                                // alive and not already fighting the player, so it
                                                // is not repeated for a guard already in combat.
                                                if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", Settings.Radius))
                                                {
                                                    if (x.Ped.IsInCombatAgainst(Game.Player.Character) == false)
                                                    {
                                                        if (x.Ped.IsAlive)
                                                        {
                                                            // Alerting moves the guard into the HATES_PLAYER
                                                            // relationship group and clears its tasks. It also
                                                            // blocks non-temporary events, gives a carbine with
                                                            // 9999 rounds, sets health to 300 and turns off
                                                            // writhing, then orders the fight.
                                                            x.HasSeenPlayer = true;
                                                            x.Ped.Task.ClearAllImmediately();

                                                            RelationshipGroup relationshipGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                                                            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, x.Ped, relationshipGroup);
                                                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, x.Ped, 0, 0);
                                                            Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, x.Ped, true);
                                                            x.Ped.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                                                            x.Ped.Task.FightAgainst(Game.Player.Character);
                                                            x.Ped.Health = 300;
                                                            x.Ped.CanWrithe = false;
                                                            // The alert spreads, with the same setup, to every
                                                            // live guard in MerryWeatherGuards within 10 units
                                                            // of this one. Those guards skip the line-of-sight
                                                            // test, and this step does not pass the alert on to
                                                            // their own neighbours.
                                                            foreach (SmartAI x_ in MerryWeatherGuards)
                                                            {
                                                                if (x_.Ped != null)
                                                                {
                                                                    if (GetDistance_VDIST2(x_.Ped.Position, x.Ped.Position, "<", 10.0f))
                                                                    {
                                                                        if (x_.Ped.IsAlive)
                                                                        {
                                                                            x_.HasSeenPlayer = true;
                                                                            x_.Ped.Task.ClearAllImmediately();

                                                                            relationshipGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                                                                            Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, x_.Ped, relationshipGroup);
                                                                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, x_.Ped, 0, 0);
                                                                            Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, x_.Ped, true);
                                                                            x_.Ped.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                                                                            x_.Ped.Task.FightAgainst(Game.Player.Character);
                                                                            x_.Ped.Health = 300;
                                                                            x_.Ped.CanWrithe = false;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Investigation runs only for a live, not-yet-alerted guard
                                    // with AllowInvestigate set. The return trip, the dead-body
                                    // search and the gunshot search all share the Timer field.
                                    if (x.HasSeenPlayer == false)
                                    {
                                        if (Settings.AllowInvestigate)
                                        {
                                            if (x.Ped.IsAlive)
                                            {
                                                if (x.MovingBacktoOriginalPoint)
                                                {
                                                    // Return orders are refreshed every sixth pass.
                                                    // Timer counts from 0 to 5, and on reaching 5 it is
                                                    // reset and the guard is sent back to
                                                    // OriginalPosition if it is more than 1.35 units
                                                    // away.
                                                    if (x.Timer == 5)
                                                    {
                                                        x.Timer = 0;
                                                        if (GetDistance_VDIST2(x.Ped.Position, x.OriginalPosition, ">", 1.35f))
                                                        {
                                                            x.Ped.Task.GoTo(x.OriginalPosition, -1);
                                                        }
                                                        if (GetDistance_VDIST2(x.Ped.Position, x.OriginalPosition, "<", 1.35f))
                                                        {
                                                            // Heading difference is measured as the distance
                                                            // between two vectors that differ only in Z, wrapped
                                                            // so 359° against 1° reads as 2.
                                                            Vector3 currentpos = new Vector3(0, 0, x.OriginalHeading);
                                                            Vector3 originalpos = new Vector3(0, 0, x.Ped.Heading);
                                                            float dist = currentpos.DistanceTo(originalpos);
                                                            // Example: OriginalHeading 10 and a current heading
                                                            // of 350 give 340, folded to 20. That is 5 or more,
                                                            // so the guard is turned again for up to 20000 ms.
                                                            // Once within 5°, the return is finished and the
                                                            // flag is cleared.
                                                            if (dist > 180.0f)
                                                            {
                                                                dist = 360.0f - dist;
                                                            }
                                                            if (dist >= 5.0f)
                                                            {
                                                                Function.Call(Hash.TASK_ACHIEVE_HEADING, x.Ped, x.OriginalHeading, 20000);
                                                            }
                                                            else
                                                            {
                                                                x.MovingBacktoOriginalPoint = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        x.Timer++;
                                                    }
                                                }

                                                // The dead-body search advances only while
                                                // InvestigatingGunshot is also set and the guard is
                                                // not walking back to its post.
                                                if (x.InvestigatingDeadBody)
                                                {
                                                    x.Ped.BlockPermanentEvents = true;
                                                    if (x.InvestigatingGunshot)
                                                    {
                                                        if (!x.MovingBacktoOriginalPoint)
                                                        {
                                                            if (x.Ped.Position.DistanceTo(x.InvestigatePoint) < 3.5f)
                                                            {
                                                                x.InvestigationTimeout++;
                                                            }
                                                            // A guard that reaches the point and stays there
                                                            // counts from 1 to 5 over five passes. The search
                                                            // therefore ends about five seconds after arrival,
                                                            // and passes spent away from the point do not add to
                                                            // the count. Ending clears both search flags and
                                                            // starts the return.
                                                            if (x.InvestigationTimeout >= 5)
                                                            {
                                                                x.InvestigationTimeout = 0;
                                                                x.InvestigatingGunshot = false;
                                                                x.InvestigatingDeadBody = false;
                                                                x.MovingBacktoOriginalPoint = true;
                                                            }
                                                            // Every sixth pass, the guard is either sent on to
                                                            // the point or told to hold its position once it is
                                                            // there.
                                                            if (x.Timer == 5)
                                                            {
                                                                x.Timer = 0;
                                                                if (x.Ped.Position.DistanceTo(x.InvestigatePoint) > 3.5f)
                                                                {
                                                                    x.Ped.Task.GoTo(x.InvestigatePoint, -1);
                                                                }
                                                                else
                                                                {
                                                                    x.Ped.Task.GuardCurrentPosition();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                x.Timer++;
                                                            }
                                                        }
                                                    }
                                                }

                                                // A new gunshot search starts only when none is
                                                // running and the last recorded impact is within
                                                // InvestigateDist of the guard.
                                                if (x.InvestigatingGunshot == false)
                                                {
                                                    if (GetDistance_VDIST2(Settings.Player_LastWeaponImpactPosition, x.Ped.Position, "<", Settings.InvestigateDist))
                                                    {
                                                        bool CancelInvesigation = false;

                                                        Vector3 GunshotInvestigePoint = SmartAISettings.AI_Target.Position;
                                                        float GunshotInvestigationDist = Settings.InvestigateDist;

                                                        // The native result stored in InVehicle chooses
                                                        // between two rules for the search point.
                                                        bool InVehicle = Function.Call<bool>((Hash)0x65F0C5AE05943EC7, SmartAISettings.AI_Target);

                                                        // When it is true, the reach is halved. The guard
                                                        // goes to the target itself only if within 5 units,
                                                        // otherwise to the impact if it lies within the
                                                        // halved reach, and otherwise the search is
                                                        // cancelled. Example with InvestigateDist 40: an
                                                        // impact 30 units away passes the first test but
                                                        // fails the 20-unit one. When the result is false,
                                                        // the guard heads for the target's position rather
                                                        // than the impact.
                                                        if (InVehicle)
                                                        {
                                                            GunshotInvestigationDist = Settings.InvestigateDist / 2;
                                                            if (GetDistance_VDIST2(x.Ped.Position, SmartAISettings.AI_Target.Position, "<", 5f))
                                                            {
                                                                GunshotInvestigePoint = SmartAISettings.AI_Target.Position;
                                                            }
                                                            else
                                                            {
                                                                if (GetDistance_VDIST2(x.Ped.Position, Settings.Player_LastWeaponImpactPosition, "<", GunshotInvestigationDist))
                                                                {
                                                                    GunshotInvestigePoint = Settings.Player_LastWeaponImpactPosition;
                                                                }
                                                                else
                                                                {
                                                                    CancelInvesigation = true;
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            GunshotInvestigePoint = SmartAISettings.AI_Target.Position;
                                                        }

                                                        if (CancelInvesigation == false)
                                                        {
                                                            // Starting a search records the point and sends the
                                                            // guard there at once. The progress block below then
                                                            // runs on the same pass.
                                                            x.InvestigatePoint = GunshotInvestigePoint;
                                                            x.InvestigatingGunshot = true;
                                                            x.Ped.Task.GoTo(x.InvestigatePoint, -1);
                                                        }
                                                    }
                                                }

                                                // Same progress logic as the dead-body search,
                                                // except that finishing clears only
                                                // InvestigatingGunshot and leaves
                                                // InvestigatingDeadBody as it was.
                                                if (x.InvestigatingGunshot)
                                                {
                                                    x.Ped.BlockPermanentEvents = true;
                                                    if (x.InvestigatingGunshot)
                                                    {
                                                        if (!x.MovingBacktoOriginalPoint)
                                                        {
                                                            if (x.Ped.Position.DistanceTo(x.InvestigatePoint) < 3.5f)
                                                            {
                                                                x.InvestigationTimeout++;
                                                            }
                                                            if (x.InvestigationTimeout >= 5)
                                                            {
                                                                x.InvestigationTimeout = 0;
                                                                x.InvestigatingGunshot = false;
                                                                x.MovingBacktoOriginalPoint = true;
                                                            }
                                                            if (x.Timer == 5)
                                                            {
                                                                x.Timer = 0;
                                                                if (x.Ped.Position.DistanceTo(x.InvestigatePoint) > 3.5f)
                                                                {
                                                                    x.Ped.Task.GoTo(x.InvestigatePoint, -1);
                                                                }
                                                                else
                                                                {
                                                                    x.Ped.Task.GuardCurrentPosition();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                x.Timer++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Despawn is checked for every entry with a ped, alive or dead, in or out of a
                    // vehicle, but only on a pass where AllowDespawnIfTooFarAwayThisFrame is set.
                    // That flag is cleared at the end of every call, so it takes effect only if
                    // set before a call on which the one-second gate is open.
                    if (Settings.AllowDespawnIfTooFarAwayThisFrame && x != null && x.Ped != null)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, x.Ped.Position, ">", Settings.TooFarAwayDist))
                        {
                            // A vehicle whose blip still shows 255 has not been released yet, so
                            // its counter is lowered here before deletion.
                            if (x.LastVehicle != null && x.LastVehicle.AttachedBlip != null)
                            {
                                if (x.LastVehicle.AttachedBlip.Alpha == 255)
                                {
                                    x.LastVehicle.AttachedBlip.Alpha = 0;
                                    if (x.LastVehicle.Model.IsHelicopter)
                                    {
                                        SmartAISettings.SmartAI_SpawnedHelis--;
                                    }
                                    else if (x.LastVehicle.Model.IsPlane)
                                    {
                                        SmartAISettings.SmartAI_SpawnedPlanes--;
                                    }
                                    else if (x.LastVehicle.Model.IsBoat)
                                    {
                                        SmartAISettings.SmartAI_SpawnedBoats--;
                                    }
                                    else
                                    {
                                        SmartAISettings.SmartAI_SpawnedCars--;
                                    }
                                }
                            }

                            // The vehicle and the ped are deleted and the entry is removed at
                            // index i. This shrinks the list and moves the next entry down to i.
                            if (x.LastVehicle != null)
                            {
                                x.LastVehicle.Delete();
                            }

                            if (x.Ped != null)
                            {
                                x.Ped.Delete();
                            }
                            Merryweather.RemoveAt(i);
                        }
                    }
                }
                // The impact is cleared after the loop, so each recorded shot is considered on one
                // pass only. The origin vector then means no new shot until another impact is
                // recorded.
                Settings.Player_LastWeaponImpactPosition = new Vector3(0.0f, 0.0f, 0.0f);
            }
            // Both per-frame flags are cleared on every call, including calls where the one-second
            // gate stays shut.
            Settings.AllowDespawnIfTooFarAwayThisFrame = false;
            Settings.LockMissileUseThisFrame = false;
        }
    }
}
