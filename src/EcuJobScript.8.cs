/*
 * Runs the per-tick logic of a four-part heist: a gun locker with pickups in the auto shop, moving
 * the player in and out of the shop, the planning board, cutscene clean-up, the armoured train and
 * the four mission scripts. Control passes top to bottom through one handler. ListActive names the
 * running mission, MissionStage steps it forward, and HeistStage picks which mission the start
 * marker launches and what the board shows. The train section runs before the mission sections, so
 * they see the cylinder and stop flags it set this tick. Passing a mission saves the next
 * HeistStage to Config and pays the player; failing raises the shared HeistGlobals failed screen,
 * and clean-up waits until that screen closes.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using LemonUI;
using LemonUI.Menus;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static GTAO_TheECUJob.EcuJobScript;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        /// <summary>
        /// Each call makes one pass over every section below. The Script.Wait calls inside suspend
        /// this script while the game keeps running, so the fades, model loads and
        /// animation-dictionary waits hold up all later sections for that call.
        /// </summary>
        private void OnTick(object sender, System.EventArgs e)
        {
            // The tuner gear props are spawned once. The flag flips before CreateEntites, so the
            // spawn is not tried again on later ticks, whatever that call does.
            if (!CreatedTunerGear)
            {
                CreatedTunerGear = true;
                Tuner_Gear_Objects.CreateEntites();
            }
            // This tests the flag that was just set, so the locker section already runs on the
            // tick the props are spawned.
            if (CreatedTunerGear)
            {
                // Pickups and the locker are only worked out near the locker marker.
                // GetDistance_VDIST2 compares the two points with the given operator and
                // threshold.
                if (GetDistance_VDIST2(Game.Player.Character.Position, GunLockerMarker, "<", 2.5f))
                {
                    // The aim ray follows the gameplay camera. RotationToDirection turns the
                    // camera rotation into a direction, and the camera coordinate is the base of
                    // the far end point.
                    Vector3 rot = Function.Call<Vector3>(Hash.GET_GAMEPLAY_CAM_ROT, 0);
                    Vector3 cameraCoord = Function.Call<Vector3>(Hash.GET_GAMEPLAY_CAM_COORD);
                    Vector3 direction = RotationToDirection(rot);

                    // newPos is the camera coordinate plus the direction times this factor. With
                    // the camera at (10, 20, 30) and a direction of (0, 1, 0), newPos is (10, 120,
                    // 30), which is 100 units ahead.
                    int distance2 = 100;

                    Vector3 newPos = new Vector3(cameraCoord.X + (direction.X * distance2),
                        cameraCoord.Y + (direction.Y * distance2),
                        cameraCoord.Z + (direction.Z * distance2));

                    // This stays true unless some gear prop is under the aim this tick. A false
                    // value skips the whole locker block below, so aiming at a pickup hides the
                    // locker prompt and also stops the menu from opening.
                    bool Display = true;

                    // IntersectFlags.Everything lets the ray stop on any kind of entity or map
                    // geometry. The pickup tests read both where the ray hit and which entity it
                    // hit.
                    var raycast = World.Raycast(GameplayCamera.Position, newPos, IntersectFlags.Everything);

                    // Each gear entry is matched by its stored Hash against the hash of a model
                    // name. Entries whose entity failed to spawn are null and are skipped.
                    foreach (var Object in Tuner_Gear_Objects.Entities)
                    {
                        if (Object.Entity != null)
                        {
                            // Railgun rack: it counts as aimed at when the ray's hit point is
                            // within 0.5 of the prop's origin or the ray hit the prop itself. The
                            // smaller props below use tighter radii of 0.25, 0.35 and 0.15.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_ar_railgun"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.5f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 10x Railgun Ammo");
                                    // IsControlJustPressed is true only on the tick of the press,
                                    // so holding the key grants one pickup. The prop is not
                                    // removed and can be used again with another press.
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        Game.Player.Character.Weapons.Give(WeaponHash.Railgun, 10, true, true);
                                        // SET_PED_AMMO runs after Give and sets the railgun's ammo
                                        // count to 10, so the player ends with 10 rounds whatever
                                        // they held before.
                                        Function.Call(Hash.SET_PED_AMMO, Game.Player.Character, WeaponHash.Railgun, 10);
                                    }
                                }
                            }
                            // Homing launcher: the same 0.5 radius as the railgun.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_lr_homing"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.5f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 10x Homing Launcher Ammo");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        Game.Player.Character.Weapons.Give(WeaponHash.HomingLauncher, 10, true, true);
                                        // As with the railgun, the ammo count is set to 10
                                        // outright after the weapon is given.
                                        Function.Call(Hash.SET_PED_AMMO, Game.Player.Character, WeaponHash.HomingLauncher, 10);
                                    }
                                }
                            }
                            // RPG rocket prop, tested with a 0.25 radius.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_lr_rpg_rocket"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.25f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 10x RPG Ammo");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        // The RPG, grenades, grenade launcher and sticky bombs
                                        // only go through Weapons.Give, without the SET_PED_AMMO
                                        // step used for the railgun and the homing launcher.
                                        Game.Player.Character.Weapons.Give(WeaponHash.RPG, 10, true, true);
                                    }
                                }
                            }
                            // Frag grenade prop, 0.25 radius; the grant is 10 grenades.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_ex_grenadefrag"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.25f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to 10x Grenades");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        Game.Player.Character.Weapons.Give(WeaponHash.Grenade, 10, true, true);
                                    }
                                }
                            }
                            // Grenade launcher prop, 0.25 radius.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_lr_grenadelauncher"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.25f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup Grenade Launcher Ammo");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        // The grenade launcher grant is 6 rounds, not the 10 of
                                        // the other ammo pickups.
                                        Game.Player.Character.Weapons.Give(WeaponHash.GrenadeLauncher, 6, true, true);
                                    }
                                }
                            }
                            // Sticky bomb prop, 0.25 radius.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "w_ex_pe"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.25f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to 10x Sticky Bombs");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        Game.Player.Character.Weapons.Give(WeaponHash.StickyBomb, 10, true, true);
                                    }
                                }
                            }
                            // Health pack and body armour use a 0.35 radius.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "prop_ld_health_pack"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.35f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 200 Health");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        // Health is set to 200 outright, not added to the current
                                        // value.
                                        Game.Player.Character.Health = (200);
                                    }
                                }
                            }
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "prop_bodyarmour_05"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.35f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 100 Armor");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        // Armor is likewise set outright to 200, replacing
                                        // whatever the player had.
                                        Game.Player.Character.Armor = (200);
                                    }
                                }
                            }
                            // Parachute bag: the tightest radius of all, 0.15, so the aim has to
                            // be almost on the prop unless the ray hits the prop itself.
                            if (Object.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "hei_p_parachute_s_female"))
                            {
                                if (raycast.HitPosition.DistanceTo(Object.Entity.Position) < 0.15f || raycast.HitEntity == Object.Entity)
                                {
                                    Display = false;
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup 1x Parachute");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        Game.Player.Character.Weapons.Give(WeaponHash.Parachute, 1, true, true);
                                    }
                                }
                            }
                        }
                    }

                    // Three distance bands follow: 1.5 for the prompt, 4 for the displayed gun and
                    // 2 for opening the menu. Between 1.5 and 2 the menu can open even though the
                    // prompt is not shown.
                    if (Display)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, GunLockerMarker, "<", 1.5f))
                        {
                            DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ open Gunlocker");
                        }
                        if (GetDistance_VDIST2(Game.Player.Character.Position, GunLockerMarker, "<", 4f))
                        {
                            // Within 4 of the marker, HeistGlobals is told to show a gun at the
                            // locker with a zero offset, a -180 heading and a fixed locker
                            // position. These values are written again on every tick the player
                            // stays in this band.
                            LANNOVIKModHelperNew.HeistGlobals.DisplayGun = true;
                            LANNOVIKModHelperNew.HeistGlobals.GunOffset = new Vector3(0, 0, 0);
                            LANNOVIKModHelperNew.HeistGlobals.DisplayGun = true;
                            LANNOVIKModHelperNew.HeistGlobals.GunHeading = -180;
                            LANNOVIKModHelperNew.HeistGlobals.GunLockerMarker = new Vector3(-1349.919f, 144.94f, -98.5f);
                        }
                        if (GetDistance_VDIST2(Game.Player.Character.Position, GunLockerMarker, "<", 2.0f))
                        {
                            // A Context press within 2 of the marker shows the weapons menu. This
                            // path only ever sets Visible to true.
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                if (Game.IsControlJustPressed(GTA.Control.Context))
                                {
                                    if (!weaponsMenu.Visible)
                                        weaponsMenu.Visible = !weaponsMenu.Visible;
                                }
                            }
                        }
                    }
                }
            }

            // While any menu in the main pool is open, the phone control is disabled for that
            // frame, so the phone input cannot be used over the menu.
            if (modLemonUIObjectPool.AreAnyVisible)
            {
                Game.DisableControlThisFrame(GTA.Control.Phone);
            }

            // The gun locker menu is built lazily on the first tick. A pool and a root menu are
            // made, the menu is registered in both the pool and GLemonUIMenusNativeMenus,
            // SetupWeapons fills it, and every listed menu gets SetBanner. The pool is not
            // processed on the building tick; Process runs from the next tick on.
            if (!SetupGunLockerMenu)
            {
                GLmodLemonUIObjectPool = new LemonUI.ObjectPool();

                weaponsMenu = new NativeMenu("Gunlocker", "Select an Option");
                GLemonUIMenusNativeMenus.Add(weaponsMenu);
                GLmodLemonUIObjectPool.Add(weaponsMenu);
                // The flag is set before SetupWeapons runs, so the build is attempted only once.
                SetupGunLockerMenu = true;

                // A fresh HeistGlobals instance is used only to call SetupWeapons with the pool,
                // the root menu and the list.
                var _settingsTut = new LANNOVIKModHelperNew.HeistGlobals();

                _settingsTut.SetupWeapons(GLmodLemonUIObjectPool, weaponsMenu, GLemonUIMenusNativeMenus);

                // The loop covers the whole list, including any menus SetupWeapons added to it, so
                // each one gets the banner.
                for (int i = 0; i < GLemonUIMenusNativeMenus.Count; ++i)
                {
                    var menu = GLemonUIMenusNativeMenus[i];
                    SetBanner(menu);
                }
            }
            else
            {
                //Process Menus
                GLmodLemonUIObjectPool.Process();
            }

            if (GetDistance_VDIST2(Game.Player.Character.Position, GunLockerMarker, "<", 100f))
            {
                // The locker marker is drawn within 100, far wider than the 2.5 band where
                // interaction starts.
                World.DrawMarker(MarkerType.VerticalCylinder, GunLockerMarker, Vector3.Zero, Vector3.Zero, new Vector3(0.85f, 0.85f, 0.65f), Color.Yellow, false, false, false, null, null, false);
            }

            // The main menu pool and the phone are serviced on every tick, after the locker menu,
            // wherever the player is.
            modLemonUIObjectPool.Process();

            ifruit.Update();


            // The auto shop map blip is created once; later ticks only move it and change its
            // alpha. Its sprite and colour are set by numeric value.
            if (AutoshopMarker == null)
            {
                AutoshopMarker = World.CreateBlip(EntryMarker);
                AutoshopMarker.Sprite = (BlipSprite)779;
                AutoshopMarker.Color = (BlipColor)66;
                AutoshopMarker.Name = "The ECU Job : Autoshop";
                AutoshopMarker.IsShortRange = true;
            }

            // A business entrance from HeistGlobals that lies more than 10 from the world origin
            // counts as set. An entrance left at (0, 0, 0) gives a distance of 0, so the mod's own
            // EntryMarker is used instead. When the shared entrance is used, this blip is faded
            // out and the enter/exit handling below is skipped.
            if (LANNOVIKModHelperNew.HeistGlobals.LCC_Business_Enter.DistanceTo(new Vector3(0f, 0f, 0f)) > 10f)
            {
                if(AutoshopMarker != null)
                {
                    AutoshopMarker.Position = EntryMarker;
                    AutoshopMarker.Alpha = 0;
                }
                // AutoshopPos is the point the missions use for delivery and return checks, so
                // those checks follow the shared entrance when it is set.
                AutoshopPos = LANNOVIKModHelperNew.HeistGlobals.LCC_Business_Enter;
            }
            else
            {
                // This branch uses the mod's own entrance: the blip is shown at full alpha and the
                // enter and exit markers work.
                if (AutoshopMarker != null)
                {
                    AutoshopMarker.Position = EntryMarker;
                    AutoshopMarker.Alpha = 255;
                }
                AutoshopPos = EntryMarker;
                // The enter prompt only appears while outside. The marker is drawn within 100 and
                // the prompt shown within 2.
                if (!InAutoshop)
                {
                    if (GetDistance_VDIST2(Game.Player.Character.Position, AutoshopPos, "<", 100f))
                    {
                        World.DrawMarker(MarkerType.VerticalCylinder, AutoshopPos, Vector3.Zero, Vector3.Zero, new Vector3(0.65f, 0.65f, 0.65f), Color.Yellow, false, false, false, null, null, false);
                        if (GetDistance_VDIST2(Game.Player.Character.Position, AutoshopPos, "<", 2f))
                        {
                            DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ Enter Auto Shop");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                // The screen fades out over 1500 ms, and a 2000 ms wait lets the
                                // teleport happen behind a black screen. The interior is reloaded
                                // and InAutoshop set before a 1000 ms wait and the fade back in.
                                Screen.FadeOut(1500);
                                Script.Wait(2000);
                                Game.Player.Character.Position = ExitMarker;
                                ReloadInteiror();
                                InAutoshop = true;
                                Script.Wait(1000);
                                Screen.FadeIn(1500);
                            }
                        }
                    }
                }

                // While inside, both garage radio emitters are switched off on every tick. The
                // exit marker works like the entrance and returns the player to AutoshopPos.
                if (InAutoshop)
                {
                    Function.Call(Hash.SET_STATIC_EMITTER_ENABLED, "se_tr_tuner_mod_garage_radio_01", false);
                    Function.Call(Hash.SET_STATIC_EMITTER_ENABLED, "se_tr_tuner_mod_garage_radio_02", false);

                    if (GetDistance_VDIST2(Game.Player.Character.Position, ExitMarker, "<", 100f))
                    {
                        World.DrawMarker(MarkerType.VerticalCylinder, ExitMarker, Vector3.Zero, Vector3.Zero, new Vector3(0.65f, 0.65f, 0.65f), Color.Yellow, false, false, false, null, null, false);
                        if (GetDistance_VDIST2(Game.Player.Character.Position, ExitMarker, "<", 2f))
                        {
                            DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ Exit Auto Shop");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                Screen.FadeOut(1500);
                                Script.Wait(2000);
                                // Leaving puts the player at AutoshopPos, which in this branch is
                                // EntryMarker.
                                Game.Player.Character.Position = AutoshopPos;
                                ReloadInteiror();
                                InAutoshop = false;
                                Script.Wait(1000);
                                Screen.FadeIn(1500);
                            }
                        }
                    }
                }
            }

            // The planning board is found by model within 30 of the player. When no board is near,
            // nothing is drawn and RenderTime stays as it is.
            Vector3 position = Game.Player.Character.Position;
            Prop whiteboard = Function.Call<Prop>(Hash.GET_CLOSEST_OBJECT_OF_TYPE, position.X, position.Y, position.Z, 30f, Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_planning_board_01a"), 0, 0, 0);
            if (whiteboard != null)
            {
                // A new Scaleform for the board movie is constructed on every tick the board is
                // found, and all the calls below go to that handle.
                ArcadeBoardset = new Scaleform("AUTO_SHOP_BOARD");
                // A RenderTime of 0 marks the first tick the board is seen; content is held back
                // for 5000 ms of game time after that. If GameTime is 120000 on that tick,
                // RenderTime becomes 125000 and the blank screen is used until GameTime passes it.
                // This handler never sets RenderTime back to 0, so later visits show the content
                // at once.
                if(RenderTime == 0)
                {
                    RenderTime = Game.GameTime + 5000;
                }

                if (!(Game.GameTime > RenderTime))
                {
                    ArcadeBoardset.CallFunction("SHOW_BLANK_SCREEN");
                }
                else
                {
                    // Each HeistStage sends the same text with a different set of completed flags.
                    // Stage 1 has none, stage 2 the first prep, stage 3 both preps, and stage 4
                    // the finale flag as well. A HeistStage outside 1 to 4 gets no content call,
                    // so only the render below runs.
                    if (HeistStage == 1)
                    {
                        ArcadeBoardset.CallFunction("SHOW_MAIN_SCREEN", "The ECU Job", "The ECU Job 1", "172000", "Test1", "Test2", "TRAIN INVENTORY", "PREP4_1", false, "SCHEDULE", "PREP4_2", false, "FINALE4", false, "", "", "", "THE ROBBERY", "IDENTIFY WHICH OF THE TRAIN'S CONTAINERS WILL BE HOLDING THE ECUS.", "LEARN WHEN THE ECUS ARE DUE TO BE TRANSPORTED AND FIND A WAY TO STOP THE TRAIN.", "STOP THE TRAIN, STEAL THE ECUS, AND DELIVER THEM TO THE CLIENT.");
                        ArcadeBoardset.CallFunction("SET_CURRENT_SELECTION", 201, -1f, -1f, -1f, -1f);
                    }

                    if (HeistStage == 2)
                    {
                        ArcadeBoardset.CallFunction("SHOW_MAIN_SCREEN", "The ECU Job", "The ECU Job 1", "172000", "Test1", "Test2", "TRAIN INVENTORY", "PREP4_1", true, "SCHEDULE", "PREP4_2", false, "FINALE4", false, "", "", "", "THE ROBBERY", "IDENTIFY WHICH OF THE TRAIN'S CONTAINERS WILL BE HOLDING THE ECUS.", "LEARN WHEN THE ECUS ARE DUE TO BE TRANSPORTED AND FIND A WAY TO STOP THE TRAIN.", "STOP THE TRAIN, STEAL THE ECUS, AND DELIVER THEM TO THE CLIENT.");
                        ArcadeBoardset.CallFunction("SET_CURRENT_SELECTION", 201, -1f, -1f, -1f, -1f);
                    }
                    if (HeistStage == 3)
                    {
                        ArcadeBoardset.CallFunction("SHOW_MAIN_SCREEN", "The ECU Job", "The ECU Job 1", "172000", "Test1", "Test2", "TRAIN INVENTORY", "PREP4_1", true, "SCHEDULE", "PREP4_2", true, "FINALE4", false, "", "", "", "THE ROBBERY", "IDENTIFY WHICH OF THE TRAIN'S CONTAINERS WILL BE HOLDING THE ECUS.", "LEARN WHEN THE ECUS ARE DUE TO BE TRANSPORTED AND FIND A WAY TO STOP THE TRAIN.", "STOP THE TRAIN, STEAL THE ECUS, AND DELIVER THEM TO THE CLIENT.");
                        ArcadeBoardset.CallFunction("SET_CURRENT_SELECTION", 201, -1f, -1f, -1f, -1f);
                    }
                    if (HeistStage == 4)
                    {
                        ArcadeBoardset.CallFunction("SHOW_MAIN_SCREEN", "The ECU Job", "The ECU Job 1", "172000", "Test1", "Test2", "TRAIN INVENTORY", "PREP4_1", true, "SCHEDULE", "PREP4_2", true, "FINALE4", true, "", "", "", "THE ROBBERY", "IDENTIFY WHICH OF THE TRAIN'S CONTAINERS WILL BE HOLDING THE ECUS.", "LEARN WHEN THE ECUS ARE DUE TO BE TRANSPORTED AND FIND A WAY TO STOP THE TRAIN.", "STOP THE TRAIN, STEAL THE ECUS, AND DELIVER THEM TO THE CLIENT.");
                        ArcadeBoardset.CallFunction("SET_CURRENT_SELECTION", 201, -1f, -1f, -1f, -1f);
                    }
                }

                // The movie is drawn in 3D at a fixed offset from the board prop, turned 30
                // degrees less than the board's heading, at a scale of 1.55 by 0.85.
                ArcadeBoardset.Render3D(whiteboard.GetOffsetPosition(new Vector3(-0.48f, -0.025f, 1.8f)), new Vector3(0f, 0f, whiteboard.Rotation.Z - 30f), new Vector3(1.55f, 0.85f, 1f));
            }

            // This cutscene handling runs whenever ListActive is anything but Mission_3, including
            // when no mission is active. Mission_3 handles its cutscene in its own stage 6.
            if (!ListActive.Equals("Mission_3"))
            {
                // PlayingCutscene latches true once a requested cutscene (ReadyCutscene) is
                // actually playing. It stays true until the end handling below clears it.
                if (ReadyCutscene)
                {
                    if (Function.Call<bool>(Hash.IS_CUTSCENE_PLAYING))
                    {
                        PlayingCutscene = true;
                    }
                }
                if (PlayingCutscene)
                {
                    // Roller door props within 20 are made invisible for the cutscene. Each one
                    // goes into CutsceneModifiedEntities, so it is hidden only once and can be
                    // restored when the cutscene ends.
                    Prop[] nearbyProps = World.GetNearbyProps(Game.Player.Character.Position, 20f);
                    foreach (Prop prop in nearbyProps)
                    {
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_02a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_03a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_04a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_05a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_06a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_07a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_08a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                        if (prop.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_roller_door_09a"))
                        {
                            if (!CutsceneModifiedEntities.Contains(prop))
                            {
                                prop.Opacity = 0;
                                CutsceneModifiedEntities.Add(prop);
                            }
                        }
                    }
                    // Any TAILGATER2 within 20 gets the same mod kit, parts and paint that the
                    // start marker gives SessantaCar, applied again on every tick of the cutscene.
                    // The mod kit is set first, which the game needs before mod indices take
                    // effect.
                    Vehicle[] nearbyVehicles = World.GetNearbyVehicles(Game.Player.Character.Position, 20f);
                    foreach (Vehicle vehicle in nearbyVehicles)
                    {
                        if (vehicle.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "TAILGATER2"))
                        {
                            Function.Call(Hash.SET_VEHICLE_MOD_KIT, vehicle, 0);
                            vehicle.Mods[GTA.VehicleModType.Suspension].Index = (3);
                            vehicle.Mods[GTA.VehicleModType.Transmission].Index = (2);
                            Function.Call(Hash.SET_VEHICLE_WINDOW_TINT, vehicle, 7);
                            vehicle.Mods[GTA.VehicleModType.Brakes].Index = (2);
                            vehicle.Mods[GTA.VehicleModType.Engine].Index = (3);
                            vehicle.Mods[GTA.VehicleModType.Exhaust].Index = (3);
                            vehicle.Mods[GTA.VehicleModType.Fender].Index = (0);
                            vehicle.Mods[GTA.VehicleModType.Frame].Index = (5);
                            vehicle.Mods[GTA.VehicleModType.FrontWheel].Index = (36);
                            vehicle.Mods[GTA.VehicleModType.RearWheel].Index = (36);
                            vehicle.Mods[GTA.VehicleModType.Livery].Index = (4);
                            vehicle.Mods[GTA.VehicleModType.RearBumper].Index = (5);
                            vehicle.Mods[GTA.VehicleModType.SideSkirt].Index = (8);
                            vehicle.Mods[GTA.VehicleModType.Spoilers].Index = (20);
                            vehicle.Mods[GTA.VehicleModType.FrontBumper].Index = (14);
                            vehicle.Mods[GTA.VehicleModType.Hood].Index = (15);
                            vehicle.Mods[GTA.VehicleModType.RightFender].Index = (0);
                            vehicle.Mods.PrimaryColor = (VehicleColor)89;
                            vehicle.Mods.SecondaryColor = (VehicleColor)89;
                            vehicle.Mods.PearlescentColor = (VehicleColor)12;
                        }
                    }

                    // CutscenePed1 and CutscenePed2 stay hidden for the whole cutscene, and
                    // GetPedOutfitCutscene is applied to the player with "MP_1" on every tick.
                    if (CutscenePed1 != null)
                    {
                        CutscenePed1.IsVisible = false;
                    }

                    if (CutscenePed2 != null)
                    {
                        CutscenePed2.IsVisible = false;
                    }

                    GetPedOutfitCutscene("MP_1", Game.Player.Character);

                    // Once the cutscene is no longer playing, it is stopped and removed, the flag
                    // is cleared, and every prop hidden for it goes back to full opacity.
                    if (!Function.Call<bool>(Hash.IS_CUTSCENE_PLAYING))
                    {
                        if (PlayingCutscene)
                        {
                            Function.Call(Hash.STOP_CUTSCENE_IMMEDIATELY);
                            Function.Call(Hash.REMOVE_CUTSCENE);
                            PlayingCutscene = false;
                            foreach (var ent in CutsceneModifiedEntities)
                            {
                                ent.Opacity = 255;
                            }
                            // For Mission_0, the stage at which the cutscene ends decides what
                            // follows. After the stage 1 intro the player is placed at
                            // AutoshopPos. After the stage 5 delivery cutscene, the mission moves
                            // to stage 6 and the player is also placed at AutoshopPos. InAutoshop
                            // is cleared in both cases.
                            if (ListActive.Equals("Mission_0"))
                            {
                                InAutoshop = false;
                                if (MissionStage == 1)
                                {
                                    Game.Player.Character.Position = AutoshopPos;
                                }
                                if (MissionStage == 5)
                                {
                                    MissionStage = 6;
                                    Game.Player.Character.Position = AutoshopPos;
                                }
                            }
                        }
                    }
                }
            }


            // The armoured train section runs whenever a train object exists, whatever ListActive
            // is. It handles speed, stopping, the brake cylinders, spawning and despawning by
            // distance, and the container robbery.
            if (ArmouredTrainTest != null)
            {
                bool draw = false;

                // The train's blip is created once, and the CreatedBlip flag stops a repeat.
                if  (!ArmouredTrainTest.CreatedBlip)
                {
                    ArmouredTrainTest.CreateBlip();
                    ArmouredTrainTest.CreatedBlip = true;
                }

                // Until the train has been spawned, the delivery point and radius blips are shown
                // at alphas of 255 and 144.
                if (!ArmouredTrainTest.TrainActive)
                {
                    ArmouredTrainTest.DeliveryPoint.Alpha = 255;
                    ArmouredTrainTest.Radius.Alpha = 144;
                }


                // A running train is held at 15 by writing its forward speed and both native train
                // speeds on every tick. During Mission_3 stage 1, the mission code later in the
                // same tick sets these back to 0, so the train waits until stage 2.
                if (!ArmouredTrainTest.TrainStopped)
                {

                    if (ArmouredTrainTest.Train != null)
                    {
                        ArmouredTrainTest.Train.ForwardSpeed = 15f;
                        Function.Call(Hash.SET_TRAIN_SPEED, ArmouredTrainTest.Train, 15f);
                        Function.Call(Hash.SET_TRAIN_CRUISE_SPEED, ArmouredTrainTest.Train, 15f);
                    }
                }
                else
                {
                    if (ArmouredTrainTest.Train != null)
                    {
                        // Once stopped, TrainSpeed falls by 0.025 per tick and is clamped at 0.
                        // Starting from 15, 15 / 0.025 gives about 600 ticks to a standstill.
                        if (ArmouredTrainTest.TrainSpeed > 0)
                        {
                            ArmouredTrainTest.TrainSpeed -= 0.025f;
                        }

                        if (ArmouredTrainTest.TrainSpeed <= 0)
                        {
                            ArmouredTrainTest.TrainSpeed = 0;
                            // On the first tick at zero speed, the ECU layout is rolled once: two
                            // carriage indices from 0 to Count - 1 and two rolls from 0 to 99,
                            // since the native's upper bound is exclusive. The loop redraws the
                            // second index until the two differ, so it relies on at least two
                            // carriages.
                            if (!ArmouredTrainTest.TrainFullyStopped)
                            {
                                ECU_1_Carrage = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, ArmouredTrainTest.TrainArmouredCarrages.Count);
                                Script.Wait(0);
                                ECU_2_Carrage = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, ArmouredTrainTest.TrainArmouredCarrages.Count);

                                while (ECU_1_Carrage == ECU_2_Carrage)
                                {
                                    ECU_2_Carrage = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, ArmouredTrainTest.TrainArmouredCarrages.Count);
                                }

                                // Only ECU_1_Container decides which container of an ECU carriage
                                // gets the ECU layout, in the interior loot step below.
                                ECU_1_Container = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 100);
                                Script.Wait(0);
                                ECU_2_Container = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, 100);

                                // The stopped train is added to TrainHandler.Trains, and
                                // TrainFullyStopped is set. That ends this roll and opens the
                                // looting code below.
                                TrainHandler.Trains.Add(ArmouredTrainTest.Train);
                                ArmouredTrainTest.TrainFullyStopped = true;
                            }

                        }
                        // The decaying speed is written to the entity and to both train natives on
                        // every tick while the train slows.
                        ArmouredTrainTest.Train.ForwardSpeed = ArmouredTrainTest.TrainSpeed;
                        Function.Call(Hash.SET_TRAIN_SPEED, ArmouredTrainTest.Train, ArmouredTrainTest.TrainSpeed);
                        Function.Call(Hash.SET_TRAIN_CRUISE_SPEED, ArmouredTrainTest.Train, ArmouredTrainTest.TrainSpeed);
                    }
                }

                // alldead starts true and is cleared by any cylinder with Health of 100 or more.
                // With an empty BrakeCylinders list it stays true, and the train counts as
                // stopped.
                bool alldead = true;

                foreach (var BrakeCylinder in ArmouredTrainTest.BrakeCylinders)
                {
                    // A cylinder below 100 health counts as destroyed: it is made invisible and
                    // its blip is hidden.
                    if (BrakeCylinder.Health < 100)
                    {
                        BrakeCylinder.Opacity = 0;
                        if(BrakeCylinder.AttachedBlip != null)
                        {
                            BrakeCylinder.AttachedBlip.Alpha = 0;
                        }
                    }
                    // Within 15 of a cylinder, its blip shows only while Health is above 100. At
                    // exactly 100 the blip is hidden, yet the cylinder still counts as intact for
                    // the stop test.
                    if (GetDistance_VDIST2(BrakeCylinder.Position, Game.Player.Character.Position, "<", 15f))
                    {
                        Vector2 coords = World3DToScreen2d(BrakeCylinder.Position);
                        if (BrakeCylinder.AttachedBlip != null)
                        {
                            if (BrakeCylinder.Health > 100)
                            {
                                BrakeCylinder.AttachedBlip.Alpha = 255;
                            }
                            else
                            {
                                BrakeCylinder.AttachedBlip.Alpha = 0;
                            }
                        }
                    }
                    else
                    {
                        // Farther than 15 away, the cylinder's blip is always hidden, so cylinder
                        // blips only appear up close.
                        if (BrakeCylinder.AttachedBlip != null)
                        {
                            BrakeCylinder.AttachedBlip.Alpha = 0;
                        }
                    }

                    if(!(BrakeCylinder.Health < 100))
                    {
                        alldead = false;
                    }
                }

                // TrainStopped is worked out again from the cylinders on every tick, so any value
                // set elsewhere lasts only until the next pass. With healths of 50, 80, 20 and
                // 150, the last cylinder keeps it false.
                if (alldead)
                {
                    ArmouredTrainTest.TrainStopped = true;
                }
                else
                {
                    ArmouredTrainTest.TrainStopped = false;
                }

                // draw becomes true when either the spawn point or the train itself is within 800
                // of the player, so the section keeps running as the train travels away from its
                // spawn.
                if (ArmouredTrainTest.Train != null)
                {
                    if (GetDistance_VDIST2(ArmouredTrainTest.Spawn, Game.Player.Character.Position, "<", 800))
                    {
                        draw = true;
                    }

                    if (GetDistance_VDIST2(ArmouredTrainTest.Train.Position, Game.Player.Character.Position, "<", 800))
                    {
                        draw = true;
                    }
                }



                // Spawning, despawning and looting are only handled near the spawn point or near
                // the train.
                if (GetDistance_VDIST2(ArmouredTrainTest.Spawn, Game.Player.Character.Position, "<", 800) || draw)
                {
                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest != null)
                        {
                            if (ArmouredTrainTest.Radius != null && ArmouredTrainTest.DeliveryPoint != null)
                            {
                                // A spawned train that ends up more than 800 away is removed
                                // through RemoveTrain, and the delivery blips come back. Within
                                // 800, the train's blip is shown and the delivery blips are
                                // hidden.
                                if (ArmouredTrainTest.TrainActive)
                                {
                                    if (ArmouredTrainTest.Train != null)
                                    {
                                        if (GetDistance_VDIST2(ArmouredTrainTest.Train.Position, Game.Player.Character.Position, ">", 800))
                                        {
                                            if(ArmouredTrainTest.Train != null)
                                            {
                                                if (ArmouredTrainTest.TrainActive)
                                                {
                                                    ArmouredTrainTest.RemoveTrain();
                                                }
                                            }
                                            ArmouredTrainTest.DeliveryPoint.Alpha = 255;
                                            ArmouredTrainTest.Radius.Alpha = 144;
                                        }
                                        else
                                        {
                                            if (ArmouredTrainTest.Train != null)
                                            {
                                                ArmouredTrainTest.Train.AttachedBlip.Alpha = 255;
                                            }
                                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                                            ArmouredTrainTest.Radius.Alpha = 0;

                                        }
                                    }
                                }

                                // An unspawned train is created when the player comes within 800
                                // of its spawn. TrainActive is set before CreateTrain, so the
                                // creation happens once.
                                if (!ArmouredTrainTest.TrainActive)
                                {
                                    if (GetDistance_VDIST2(ArmouredTrainTest.Spawn, Game.Player.Character.Position, "<", 800))
                                    {
                                        if (!ArmouredTrainTest.TrainActive)
                                        {
                                            ArmouredTrainTest.TrainActive = true;
                                            ArmouredTrainTest.CreateTrain();
                                        }
                                    }
                                    ArmouredTrainTest.DeliveryPoint.Alpha = 255;
                                    ArmouredTrainTest.Radius.Alpha = 144;
                                }
                            }

                            if (!(Game.GameTime < ArmouredTrainTest.UpdateAiTaskCall))
                            {
                                // UpdateAiTaskCall is pushed 50 ms ahead each time it has been
                                // reached.
                                ArmouredTrainTest.UpdateAiTaskCall = Game.GameTime + 50;
                            }

                            // Carriages are prepared for looting only after the train has fully
                            // stopped, and only those whose carriage and both containers exist.
                            // The index i is compared with the two rolled ECU carriages.
                            if (ArmouredTrainTest.TrainArmouredCarrages.Count > 0)
                            {
                                for (int i = 0; i < ArmouredTrainTest.TrainArmouredCarrages.Count; i++)
                                {
                                    ArmouredTrainCarrage TrainArmoured = ArmouredTrainTest.TrainArmouredCarrages[i];

                                    if (TrainArmoured != null)
                                    {
                                        if (TrainArmoured.Carrage != null && TrainArmoured.Container1 != null && TrainArmoured.Container2 != null)
                                        {
                                            if (ArmouredTrainTest.TrainFullyStopped)
                                            {
                                                if (ArmouredTrainTest.Train != null)
                                                {
                                                    // The train is frozen in place on every tick once it
                                                    // has fully stopped.
                                                    ArmouredTrainTest.Train.IsPositionFrozen = (true);
                                                }

                                                // Existing locks are moved back to offset (0, -1.8,
                                                // 1.2) from their container on every tick. This is
                                                // the same offset used when they were created.
                                                if (TrainArmoured.RobbableContainer1 != null)
                                                {

                                                    if (TrainArmoured.RobbableContainer1.Lock != null)
                                                    {
                                                        TrainArmoured.RobbableContainer1.Lock.Position = (TrainArmoured.Container1.GetOffsetPosition(new Vector3(0, -1.8f, 1.2f)));
                                                    }
                                                }

                                                if (TrainArmoured.RobbableContainer2 != null)
                                                {

                                                    if (TrainArmoured.RobbableContainer2.Lock != null)
                                                    {
                                                        TrainArmoured.RobbableContainer2.Lock.Position = (TrainArmoured.Container2.GetOffsetPosition(new Vector3(0, -1.8f, 1.2f)));
                                                    }
                                                }


                                                // Loot is created once per carriage. Each container
                                                // gets a lock prop, a new RobbableContainer holding
                                                // it, and a white standard blip. The container is
                                                // frozen and detached from the carriage.
                                                if (!TrainArmoured.CreatedLoot)
                                                {
                                                    if (ArmouredTrainTest.Train != null)
                                                    {
                                                        ArmouredTrainTest.Train.IsPositionFrozen = (true);
                                                    }

                                                    TrainArmoured.CreatedLoot = true;

                                                    Prop lock1 = World.CreateProp(RequestModel("tr_prop_tr_lock_01a"), TrainArmoured.Container1.GetOffsetPosition(new Vector3(0, -1.8f, 1.2f)), new Vector3(0, 0, TrainArmoured.Container1.Rotation.Z), false, false);
                                                    TrainArmoured.RobbableContainer1 = (new RobbableContainer());
                                                    TrainArmoured.RobbableContainer1.Lock = (lock1);
                                                    TrainArmoured.Container1.IsPositionFrozen = true;

                                                    TrainArmoured.Container1.Detach();
                                                    TrainArmoured.Container1.AddBlip();
                                                    TrainArmoured.Container1.AttachedBlip.Sprite = GTA.BlipSprite.Standard;
                                                    TrainArmoured.Container1.AttachedBlip.Color = GTA.BlipColor.White;
                                                    TrainArmoured.Container1.AttachedBlip.Alpha = 255;
                                                    TrainArmoured.Container1.AttachedBlip.Name = "Robbable Container";

                                                    Prop lock2 = World.CreateProp(RequestModel("tr_prop_tr_lock_01a"), TrainArmoured.Container2.GetOffsetPosition(new Vector3(0, -1.8f, 1.2f)), new Vector3(0, 0, TrainArmoured.Container2.Rotation.Z), false, false);
                                                    TrainArmoured.RobbableContainer2 = (new RobbableContainer());
                                                    TrainArmoured.RobbableContainer2.Lock = (lock2);
                                                    TrainArmoured.Container2.IsPositionFrozen = true;

                                                    TrainArmoured.Container2.Detach();
                                                    TrainArmoured.Container2.AddBlip();
                                                    TrainArmoured.Container2.AttachedBlip.Sprite = GTA.BlipSprite.Standard;
                                                    TrainArmoured.Container2.AttachedBlip.Color = GTA.BlipColor.White;
                                                    TrainArmoured.Container2.AttachedBlip.Alpha = 255;
                                                    TrainArmoured.Container2.AttachedBlip.Name = "Robbable Container";

                                                    // Interior contents are chosen once per carriage.
                                                    // Container 1 gets a random no-loot layout unless
                                                    // this is an ECU carriage and ECU_1_Container is 50
                                                    // or less. Container 2 gets the ECU layout when that
                                                    // roll is 50 or more. A roll of 30 puts the ECU in
                                                    // container 1 only, 70 in container 2 only, and
                                                    // exactly 50 in both.
                                                    if (!TrainArmoured.CreatedInteriorLoot)
                                                    {
                                                        if(TrainArmoured.RobbableContainer1 != null)
                                                        {
                                                            BusinessCrateVehicleData Choice1 = TrainArmoured.RobbableContainer1.Train_NoLoot_ContainerChoices[Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, TrainArmoured.RobbableContainer1.Train_NoLoot_ContainerChoices.Count)];

                                                            if (i == ECU_1_Carrage || i == ECU_2_Carrage)
                                                            {
                                                                if (ECU_1_Container <= 50)
                                                                {
                                                                    Choice1 = TrainArmoured.RobbableContainer1.Train_ECU_ContainerChoices[0];
                                                                    TrainArmoured.RobbableContainer1.ContainsAnECU = true;
                                                                }
                                                            }

                                                            // InteriorObjects takes the chosen layout's
                                                            // VehicleData entries. The ECU check in state -100
                                                            // reads index 2 of this list.
                                                            TrainArmoured.RobbableContainer1.InteriorObjects = (Choice1.VehicleData);


                                                            // The first pass spawns every object at its stored
                                                            // coordinates, turns collision off, and writes the
                                                            // stored position and rotation back onto the entity.
                                                            foreach (var Object in TrainArmoured.RobbableContainer1.InteriorObjects)
                                                            {
                                                                Object.CreateObjatCoords();

                                                                if (Object.Entity != null)
                                                                {
                                                                    Object.Entity.IsCollisionEnabled = false;
                                                                    Object.Entity.Position = Object.Position;
                                                                    Object.Entity.Rotation = Object.Rotation;
                                                                }
                                                            }

                                                            // The second pass attaches each object whose
                                                            // EntityToAttachToHandle is not -1. It attaches to
                                                            // the first object in the same layout whose
                                                            // EntityHandle matches, using the stored bone,
                                                            // offset and rotation, and a bone of -1 becomes 0.
                                                            // Objects whose target is missing or failed to spawn
                                                            // are left unattached.
                                                            foreach (var Object in TrainArmoured.RobbableContainer1.InteriorObjects)
                                                            {
                                                                if (Object.Entity != null)
                                                                {
                                                                    if (!(Object.EntityToAttachToHandle == -1))
                                                                    {
                                                                        foreach (var ObjectAttach in TrainArmoured.RobbableContainer1.InteriorObjects)
                                                                        {
                                                                            if (ObjectAttach.Entity != null)
                                                                            {
                                                                                if (Object.EntityToAttachToHandle == ObjectAttach.EntityHandle)
                                                                                {
                                                                                    if (Object.EntityToAttachBone == -1)
                                                                                    {
                                                                                        Object.EntityToAttachBone = (0);
                                                                                    }

                                                                                    Object.Entity.Position = Object.Position;
                                                                                    Object.Entity.Rotation = Object.Rotation;

                                                                                    Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, Object.Entity, ObjectAttach.Entity, Object.EntityToAttachBone, Object.EntityToAttachOffset.X, Object.EntityToAttachOffset.Y, Object.EntityToAttachOffset.Z, Object.EntityToAttachRotation.X, Object.EntityToAttachRotation.Y, Object.EntityToAttachRotation.Z, false, false, true, false, 2, true);


                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The layout's first object is hidden, made
                                                            // non-colliding and attached to the container at
                                                            // zero offset. Objects chained to it therefore move
                                                            // with the container.
                                                            if (TrainArmoured.RobbableContainer1.InteriorObjects[0].Entity != null)
                                                            {
                                                                TrainArmoured.RobbableContainer1.InteriorObjects[0].Entity.IsCollisionEnabled = false;
                                                                TrainArmoured.RobbableContainer1.InteriorObjects[0].Entity.Opacity = 0;
                                                                Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, TrainArmoured.RobbableContainer1.InteriorObjects[0].Entity, TrainArmoured.Container1, 0, 0, 0, 0, 0, 0, 0, false, false, false, false, 2, true);
                                                            }
                                                        }

                                                        if (TrainArmoured.RobbableContainer2 != null)
                                                        {
                                                            // Container 2 follows the same steps as container 1,
                                                            // with its own random no-loot pick.
                                                            BusinessCrateVehicleData Choice2 = TrainArmoured.RobbableContainer2.Train_NoLoot_ContainerChoices[Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, TrainArmoured.RobbableContainer2.Train_NoLoot_ContainerChoices.Count)];

                                                            if (i == ECU_1_Carrage || i == ECU_2_Carrage)
                                                            {
                                                                if (ECU_1_Container >= 50)
                                                                {
                                                                    Choice2 = TrainArmoured.RobbableContainer2.Train_ECU_ContainerChoices[0];
                                                                    TrainArmoured.RobbableContainer2.ContainsAnECU = true;
                                                                }
                                                            }

                                                            TrainArmoured.RobbableContainer2.InteriorObjects = (Choice2.VehicleData);


                                                            foreach (var Object in TrainArmoured.RobbableContainer2.InteriorObjects)
                                                            {
                                                                Object.CreateObjatCoords();

                                                                if (Object.Entity != null)
                                                                {
                                                                    Object.Entity.IsCollisionEnabled = false;
                                                                    Object.Entity.Position = Object.Position;
                                                                    Object.Entity.Rotation = Object.Rotation;
                                                                }
                                                            }

                                                            foreach (var Object in TrainArmoured.RobbableContainer2.InteriorObjects)
                                                            {
                                                                if (Object.Entity != null)
                                                                {
                                                                    if (!(Object.EntityToAttachToHandle == -1))
                                                                    {
                                                                        foreach (var ObjectAttach in TrainArmoured.RobbableContainer2.InteriorObjects)
                                                                        {
                                                                            if (ObjectAttach.Entity != null)
                                                                            {
                                                                                if (Object.EntityToAttachToHandle == ObjectAttach.EntityHandle)
                                                                                {
                                                                                    if (Object.EntityToAttachBone == -1)
                                                                                    {
                                                                                        Object.EntityToAttachBone = (0);
                                                                                    }

                                                                                    Object.Entity.Position = Object.Position;
                                                                                    Object.Entity.Rotation = Object.Rotation;

                                                                                    Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, Object.Entity, ObjectAttach.Entity, Object.EntityToAttachBone, Object.EntityToAttachOffset.X, Object.EntityToAttachOffset.Y, Object.EntityToAttachOffset.Z, Object.EntityToAttachRotation.X, Object.EntityToAttachRotation.Y, Object.EntityToAttachRotation.Z, false, false, true, false, 2, true);


                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (TrainArmoured.RobbableContainer2.InteriorObjects[0].Entity != null)
                                                            {
                                                                TrainArmoured.RobbableContainer2.InteriorObjects[0].Entity.IsCollisionEnabled = false;
                                                                TrainArmoured.RobbableContainer2.InteriorObjects[0].Entity.Opacity = 0;
                                                                Function.Call(Hash.ATTACH_ENTITY_TO_ENTITY, TrainArmoured.RobbableContainer2.InteriorObjects[0].Entity, TrainArmoured.Container2, 0, 0, 0, 0, 0, 0, 0, false, false, false, false, 2, true);
                                                            }
                                                        }

                                                        // The flag is set after both containers are filled,
                                                        // so their interiors are built only once.
                                                        TrainArmoured.CreatedInteriorLoot = (true);
                                                    }
                                                }

                                                // Each container's robbery is a state machine held
                                                // in containerswitch. State 0 waits for the lock
                                                // prompt, 10 starts the synced scene, 20 and 21 time
                                                // the grinder sparks, and 30 waits for the scene to
                                                // finish. State -100 records any ECU, and -1 falls
                                                // to the default branch and does nothing more.
                                                if (TrainArmoured.CreatedLoot)
                                                {
                                                    {
                                                        if (TrainArmoured.RobbableContainer1 != null)
                                                        {
                                                            switch (TrainArmoured.RobbableContainer1.containerswitch)
                                                            {
                                                                case -100:
                                                                    // State -100 lasts one tick. The container blip is
                                                                    // hidden, and an ECU container whose third interior
                                                                    // object is the control unit model is recorded as
                                                                    // ECU1 or ECU2, in the order the containers are
                                                                    // opened. Then the state parks at -1. When ECUsGot
                                                                    // is already 2, no slot is filled.
                                                                    if (TrainArmoured.Container1.AttachedBlip != null)
                                                                    {
                                                                        TrainArmoured.Container1.AttachedBlip.Alpha = 0;
                                                                    }

                                                                    if (TrainArmoured.RobbableContainer1.ContainsAnECU)
                                                                    {
                                                                        if (TrainArmoured.RobbableContainer1.InteriorObjects[2].Entity.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_control_unit_01a"))
                                                                        {
                                                                            if (ECUsGot == 0)
                                                                            {
                                                                                ECUsGot = (1);
                                                                                ECU1 = (Prop)TrainArmoured.RobbableContainer1.InteriorObjects[2].Entity;
                                                                            }
                                                                            else if (ECUsGot == 1)
                                                                            {
                                                                                ECUsGot = (2);
                                                                                ECU2 = ((Prop)TrainArmoured.RobbableContainer1.InteriorObjects[2].Entity);
                                                                            }
                                                                        }
                                                                    }

                                                                    TrainArmoured.RobbableContainer1.containerswitch = (-1);
                                                                    break;

                                                                case 0:
                                                                    // State 0: within 2 of the lock, a Context press
                                                                    // starts the robbery. The component 9 calls only
                                                                    // apply when the player is one of the three story
                                                                    // characters.
                                                                    if (Game.Player.Character.Position.DistanceTo(new Vector3(TrainArmoured.RobbableContainer1.Lock.Position.X, TrainArmoured.RobbableContainer1.Lock.Position.Y, TrainArmoured.RobbableContainer1.Lock.Position.Z)) < 2f)
                                                                    {
                                                                        DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to break lock");
                                                                        if (Game.IsControlJustPressed(GTA.Control.Context))
                                                                        {
                                                                            Ped player = Game.Player.Character;

                                                                            if (Game.Player.Character.Model == PedHash.Trevor)
                                                                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);
                                                                            if (Game.Player.Character.Model == PedHash.Michael)
                                                                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);
                                                                            if (Game.Player.Character.Model == PedHash.Franklin)
                                                                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);

                                                                            // The two audio banks are released and requested
                                                                            // again, and the scene's animation dictionary is
                                                                            // requested ahead of state 10.
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);


                                                                            Vector3 initialScenePos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", TrainArmoured.Container1.Position.X, TrainArmoured.Container1.Position.Y, TrainArmoured.Container1.Position.Z, 0, 0, TrainArmoured.Container1.Rotation.Z, 0, 2);
                                                                            Vector3 initialSceneRot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", TrainArmoured.Container1.Position.X, TrainArmoured.Container1.Position.Y, TrainArmoured.Container1.Position.Z, 0, 0, TrainArmoured.Container1.Rotation.Z, 0, 2);

                                                                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                                                                            // The bag, grinder and fake container are loaded by
                                                                            // model. Each is polled in 50 ms steps until loaded
                                                                            // and then created with collision off. Any one that
                                                                            // loads moves the state to 10. If none of the three
                                                                            // is valid, the state stays 0 and the prompt comes
                                                                            // back.
                                                                            Model bagModel = new Model("ch_p_m_bag_var04_arm_s");
                                                                            bagModel.Request(10000);
                                                                            if (bagModel.IsValid && bagModel.IsInCdImage)
                                                                            {
                                                                                while (!bagModel.IsLoaded) Script.Wait(50);
                                                                                TrainArmoured.RobbableContainer1.Bag = World.CreateProp(bagModel, Game.Player.Character.Position, false, false);
                                                                                TrainArmoured.RobbableContainer1.Bag.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer1.containerswitch = 10;
                                                                            }

                                                                            Model sawModel = new Model("tr_prop_tr_grinder_01a");
                                                                            sawModel.Request(100);
                                                                            if (sawModel.IsValid && sawModel.IsInCdImage)
                                                                            {
                                                                                while (!sawModel.IsLoaded) Script.Wait(50);
                                                                                TrainArmoured.RobbableContainer1.Saw = World.CreateProp(sawModel, Game.Player.Character.Position, false, false);
                                                                                TrainArmoured.RobbableContainer1.Saw.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer1.containerswitch = 10;
                                                                            }

                                                                            Model fakeContainerModel = new Model("tr_prop_tr_cont_coll_01a");
                                                                            fakeContainerModel.Request(100);
                                                                            if (fakeContainerModel.IsValid && fakeContainerModel.IsInCdImage)
                                                                            {
                                                                                while (!fakeContainerModel.IsLoaded) Script.Wait(50);
                                                                                // The fake container is placed at the real
                                                                                // container's position, and only its heading is
                                                                                // copied.
                                                                                TrainArmoured.RobbableContainer1.FakeContainer = World.CreateProp(fakeContainerModel, TrainArmoured.Container1.Position, false, false);
                                                                                TrainArmoured.RobbableContainer1.FakeContainer.Rotation = new Vector3(0, 0, TrainArmoured.Container1.Rotation.Z);
                                                                                TrainArmoured.RobbableContainer1.FakeContainer.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer1.containerswitch = 10;
                                                                            }
                                                                        }
                                                                    }
                                                                    break;

                                                                case 10:
                                                                    // State 10 blocks until the animation dictionary has
                                                                    // loaded, yielding a frame at a time with
                                                                    // Script.Wait(0).
                                                                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                                                                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                                                                    {
                                                                        Script.Wait(0);
                                                                    }

                                                                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);
                                                                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");


                                                                    // Two synchronized scenes are created at the
                                                                    // container's position and heading. The player, bag
                                                                    // and grinder play on SyncScene2; the lock, fake
                                                                    // container and real container play on SyncScene.
                                                                    // State 30 watches the player's scene, SyncScene2.
                                                                    TrainArmoured.RobbableContainer1.SyncScene2 = (Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, TrainArmoured.Container1.Position.X, TrainArmoured.Container1.Position.Y, TrainArmoured.Container1.Position.Z, 0, 0, TrainArmoured.Container1.Rotation.Z, 2));
                                                                    TrainArmoured.RobbableContainer1.SyncScene = (Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, TrainArmoured.Container1.Position.X, TrainArmoured.Container1.Position.Y, TrainArmoured.Container1.Position.Z, 0, 0, TrainArmoured.Container1.Rotation.Z, 2));
                                                                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, TrainArmoured.RobbableContainer1.SyncScene2, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", 4f, -15f, 3341, 16, 1148846080, 0);
                                                                    // The player's animation is forced to update at
                                                                    // once, so the scene starts on this frame.
                                                                    Function.Call(Hash.FORCE_PED_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer1.Bag, TrainArmoured.RobbableContainer1.SyncScene2, "action_bag", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer1.Lock, TrainArmoured.RobbableContainer1.SyncScene, "action_lock", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer1.Saw, TrainArmoured.RobbableContainer1.SyncScene2, "action_angle_grinder", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer1.FakeContainer, TrainArmoured.RobbableContainer1.SyncScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.Container1, TrainArmoured.RobbableContainer1.SyncScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                                                                    // The sparks start 4000 ms of game time after the
                                                                    // scene begins. The particle asset is requested now,
                                                                    // ahead of that moment.
                                                                    TrainArmoured.RobbableContainer1.ParticleTimer = Game.GameTime + 4000;
                                                                    Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr");
                                                                    TrainArmoured.RobbableContainer1.containerswitch = 20;

                                                                    break;

                                                                case 20:
                                                                    // State 20: after the 4000 ms delay, looped grinder
                                                                    // sparks start 0.25 above the grinder, and a 1000 ms
                                                                    // timer is set. If the scene started at GameTime
                                                                    // 50000, the sparks run from just after 54000 until
                                                                    // just after 55000.
                                                                    if (Game.GameTime > TrainArmoured.RobbableContainer1.ParticleTimer)
                                                                    {
                                                                        Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr");
                                                                        Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_tn_tr");
                                                                        TrainArmoured.RobbableContainer1.ParticleFx = (Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, "scr_tn_tr_angle_grinder_sparks", TrainArmoured.RobbableContainer1.Saw, 0f, 0.25f, 0f, 0f, 0f, 0f, 1f, false, false, false, 1065353216, 1065353216, 1065353216, 1));
                                                                        TrainArmoured.RobbableContainer1.ParticleTimer = (Game.GameTime + 1000);
                                                                        TrainArmoured.RobbableContainer1.containerswitch = 21;
                                                                    }
                                                                    break;

                                                                case 21:
                                                                    // State 21 stops the sparks once their 1000 ms have
                                                                    // passed and hands over to the wait for the scene's
                                                                    // end.
                                                                    if (Game.GameTime > TrainArmoured.RobbableContainer1.ParticleTimer)
                                                                    {
                                                                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, TrainArmoured.RobbableContainer1.ParticleFx);
                                                                        TrainArmoured.RobbableContainer1.containerswitch = 30;
                                                                    }
                                                                    break;

                                                                case 30:
                                                                    // State 30: once SyncScene2's phase passes 0.99, the
                                                                    // robbery ends. Component 9 gets a per-character
                                                                    // value, the sparks are stopped again, and SyncScene
                                                                    // returns to phase 0. The bag and grinder are
                                                                    // deleted, collision moves from the real container
                                                                    // to the fake one, and the player's tasks are
                                                                    // cleared.
                                                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, TrainArmoured.RobbableContainer1.SyncScene2) > 0.99f)
                                                                    {
                                                                        TrainArmoured.RobbableContainer1.containerswitch = -100;
                                                                        if (Game.Player.Character.Model == PedHash.Trevor) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 1);
                                                                        if (Game.Player.Character.Model == PedHash.Michael) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 2, 0, 1);
                                                                        if (Game.Player.Character.Model == PedHash.Franklin) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 6, 0, 1);
                                                                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, TrainArmoured.RobbableContainer1.ParticleFx);
                                                                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_PHASE, TrainArmoured.RobbableContainer1.SyncScene, 0f);
                                                                        TrainArmoured.RobbableContainer1.Bag.Delete();
                                                                        TrainArmoured.RobbableContainer1.Saw.Delete();
                                                                        TrainArmoured.Container1.IsCollisionEnabled = false;
                                                                        TrainArmoured.RobbableContainer1.FakeContainer.IsCollisionEnabled = true;
                                                                        Game.Player.Character.Task.ClearAll();
                                                                    }
                                                                    break;

                                                                default:
                                                                    break;
                                                            }
                                                        }

                                                        // Container 2 runs the same state machine with its
                                                        // own RobbableContainer2 fields and Container2
                                                        // entity.
                                                        if (TrainArmoured.RobbableContainer2 != null)
                                                        {
                                                            switch (TrainArmoured.RobbableContainer2.containerswitch)
                                                            {
                                                                case -100:
                                                                    if (TrainArmoured.Container2.AttachedBlip != null)
                                                                    {
                                                                        TrainArmoured.Container2.AttachedBlip.Alpha = 0;
                                                                    }

                                                                    if (TrainArmoured.RobbableContainer2.ContainsAnECU)
                                                                    {
                                                                        // As with container 1, the third interior object
                                                                        // must be the control unit model for an ECU to be
                                                                        // recorded.
                                                                        if (TrainArmoured.RobbableContainer2.InteriorObjects[2].Entity.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "tr_prop_tr_control_unit_01a"))
                                                                        {
                                                                            if (ECUsGot == 0)
                                                                            {
                                                                                ECUsGot = (1);
                                                                                ECU1 = (Prop)TrainArmoured.RobbableContainer2.InteriorObjects[2].Entity;
                                                                            }
                                                                            else if (ECUsGot == 1)
                                                                            {
                                                                                ECUsGot = (2);
                                                                                ECU2 = (Prop)TrainArmoured.RobbableContainer2.InteriorObjects[2].Entity;
                                                                            }
                                                                        }
                                                                    }

                                                                    TrainArmoured.RobbableContainer2.containerswitch = (-1);
                                                                    break;

                                                                case 0:
                                                                    // The lock prompt for container 2 uses the same
                                                                    // 2-unit radius around its own lock.
                                                                    if (Game.Player.Character.Position.DistanceTo(new Vector3(TrainArmoured.RobbableContainer2.Lock.Position.X, TrainArmoured.RobbableContainer2.Lock.Position.Y, TrainArmoured.RobbableContainer2.Lock.Position.Z)) < 2f)
                                                                    {
                                                                        DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to break lock");
                                                                        if (Game.IsControlJustPressed(GTA.Control.Context))
                                                                        {
                                                                            Ped player = Game.Player.Character;

                                                                            if (Game.Player.Character.Model == PedHash.Trevor) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);
                                                                            if (Game.Player.Character.Model == PedHash.Michael) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);
                                                                            if (Game.Player.Character.Model == PedHash.Franklin) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, 9, 0, 0, 1);

                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                                                                            Vector3 initialScenePos = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_POSITION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", TrainArmoured.Container2.Position.X, TrainArmoured.Container2.Position.Y, TrainArmoured.Container2.Position.Z, 0, 0, TrainArmoured.Container2.Rotation.Z, 0, 2);
                                                                            Vector3 initialSceneRot = Function.Call<Vector3>(Hash.GET_ANIM_INITIAL_OFFSET_ROTATION, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", TrainArmoured.Container2.Position.X, TrainArmoured.Container2.Position.Y, TrainArmoured.Container2.Position.Z, 0, 0, TrainArmoured.Container2.Rotation.Z, 0, 2);

                                                                            Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                            Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                            Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);

                                                                            // The bag, grinder and fake container loads are the
                                                                            // same as for container 1; each successful load sets
                                                                            // the state to 10.
                                                                            Model bagModel = new Model("ch_p_m_bag_var04_arm_s");
                                                                            bagModel.Request(10000);
                                                                            if (bagModel.IsValid && bagModel.IsInCdImage)
                                                                            {
                                                                                while (!bagModel.IsLoaded) Script.Wait(50);
                                                                                TrainArmoured.RobbableContainer2.Bag = World.CreateProp(bagModel, Game.Player.Character.Position, false, false);
                                                                                TrainArmoured.RobbableContainer2.Bag.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer2.containerswitch = 10;
                                                                            }

                                                                            Model sawModel = new Model("tr_prop_tr_grinder_01a");
                                                                            sawModel.Request(100);
                                                                            if (sawModel.IsValid && sawModel.IsInCdImage)
                                                                            {
                                                                                while (!sawModel.IsLoaded) Script.Wait(50);
                                                                                TrainArmoured.RobbableContainer2.Saw = World.CreateProp(sawModel, Game.Player.Character.Position, false, false);
                                                                                TrainArmoured.RobbableContainer2.Saw.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer2.containerswitch = 10;
                                                                            }

                                                                            Model fakeContainerModel = new Model("tr_prop_tr_cont_coll_01a");
                                                                            fakeContainerModel.Request(100);
                                                                            if (fakeContainerModel.IsValid && fakeContainerModel.IsInCdImage)
                                                                            {
                                                                                while (!fakeContainerModel.IsLoaded) Script.Wait(50);
                                                                                TrainArmoured.RobbableContainer2.FakeContainer = World.CreateProp(fakeContainerModel, TrainArmoured.Container2.Position, false, false);
                                                                                TrainArmoured.RobbableContainer2.FakeContainer.Rotation = new Vector3(0, 0, TrainArmoured.Container2.Rotation.Z);
                                                                                TrainArmoured.RobbableContainer2.FakeContainer.IsCollisionEnabled = false;
                                                                                TrainArmoured.RobbableContainer2.containerswitch = 10;
                                                                            }
                                                                        }
                                                                    }
                                                                    break;

                                                                case 10:
                                                                    // Same blocking wait on the animation dictionary as
                                                                    // for container 1.
                                                                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");
                                                                    while (!Function.Call<bool>(Hash.HAS_ANIM_DICT_LOADED, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@"))
                                                                    {
                                                                        Script.Wait(0);
                                                                    }

                                                                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01");
                                                                    Function.Call(Hash.RELEASE_NAMED_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic");
                                                                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_CM2022/CM2022_GENERIC_01", false);
                                                                    Function.Call(Hash.REQUEST_SCRIPT_AUDIO_BANK, "DLC_TUNER/DLC_Tuner_Generic", false);
                                                                    Function.Call(Hash.REQUEST_ANIM_DICT, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@");


                                                                    // The scenes are rooted at container 2's position
                                                                    // and heading, with the same split of entities
                                                                    // between SyncScene2 and SyncScene.
                                                                    TrainArmoured.RobbableContainer2.SyncScene2 = (Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, TrainArmoured.Container2.Position.X, TrainArmoured.Container2.Position.Y, TrainArmoured.Container2.Position.Z, 0, 0, TrainArmoured.Container2.Rotation.Z, 2));
                                                                    TrainArmoured.RobbableContainer2.SyncScene = (Function.Call<int>(Hash.CREATE_SYNCHRONIZED_SCENE, TrainArmoured.Container2.Position.X, TrainArmoured.Container2.Position.Y, TrainArmoured.Container2.Position.Z, 0, 0, TrainArmoured.Container2.Rotation.Z, 2));
                                                                    Function.Call(Hash.TASK_SYNCHRONIZED_SCENE, Game.Player.Character, TrainArmoured.RobbableContainer2.SyncScene2, "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", "action", 4f, -15f, 3341, 16, 1148846080, 0);
                                                                    Function.Call(Hash.FORCE_PED_AI_AND_ANIMATION_UPDATE, Game.Player.Character);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer2.Bag, TrainArmoured.RobbableContainer2.SyncScene2, "action_bag", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer2.Lock, TrainArmoured.RobbableContainer2.SyncScene, "action_lock", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer2.Saw, TrainArmoured.RobbableContainer2.SyncScene2, "action_angle_grinder", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.RobbableContainer2.FakeContainer, TrainArmoured.RobbableContainer2.SyncScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);
                                                                    Function.Call(Hash.PLAY_SYNCHRONIZED_ENTITY_ANIM, TrainArmoured.Container2, TrainArmoured.RobbableContainer2.SyncScene, "action_container", "anim@scripted@player@mission@tunf_train_ig1_container_p1@male@", 1f, -1f, 0, 1148846080);

                                                                    TrainArmoured.RobbableContainer2.ParticleTimer = (Game.GameTime + 4000);
                                                                    Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr");
                                                                    TrainArmoured.RobbableContainer2.containerswitch = 20;

                                                                    break;

                                                                case 20:
                                                                    if (Game.GameTime > TrainArmoured.RobbableContainer2.ParticleTimer)
                                                                    {
                                                                        Function.Call(Hash.REQUEST_NAMED_PTFX_ASSET, "scr_tn_tr");
                                                                        Function.Call(Hash.USE_PARTICLE_FX_ASSET, "scr_tn_tr");
                                                                        // The sparks attach to container 2's grinder, with
                                                                        // the same 0.25 offset.
                                                                        TrainArmoured.RobbableContainer2.ParticleFx = (Function.Call<int>(Hash.START_PARTICLE_FX_LOOPED_ON_ENTITY, "scr_tn_tr_angle_grinder_sparks", TrainArmoured.RobbableContainer2.Saw, 0f, 0.25f, 0f, 0f, 0f, 0f, 1f, false, false, false, 1065353216, 1065353216, 1065353216, 1));
                                                                        TrainArmoured.RobbableContainer2.ParticleTimer = (Game.GameTime + 1000);
                                                                        TrainArmoured.RobbableContainer2.containerswitch = 21;
                                                                    }
                                                                    break;

                                                                case 21:
                                                                    if (Game.GameTime > TrainArmoured.RobbableContainer2.ParticleTimer)
                                                                    {
                                                                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, TrainArmoured.RobbableContainer2.ParticleFx);
                                                                        TrainArmoured.RobbableContainer2.containerswitch = 30;
                                                                    }
                                                                    break;

                                                                case 30:
                                                                    // When the player's scene phase passes 0.99,
                                                                    // container 2 is cleaned up in the same order, and
                                                                    // its state goes to -100 for the ECU check.
                                                                    if (Function.Call<float>(Hash.GET_SYNCHRONIZED_SCENE_PHASE, TrainArmoured.RobbableContainer2.SyncScene2) > 0.99f)
                                                                    {
                                                                        TrainArmoured.RobbableContainer2.containerswitch = -100;
                                                                        if (Game.Player.Character.Model == PedHash.Trevor) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 1, 0, 1);
                                                                        if (Game.Player.Character.Model == PedHash.Michael) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 2, 0, 1);
                                                                        if (Game.Player.Character.Model == PedHash.Franklin) Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, 6, 0, 1);
                                                                        Function.Call(Hash.STOP_PARTICLE_FX_LOOPED, TrainArmoured.RobbableContainer2.ParticleFx);
                                                                        Function.Call(Hash.SET_SYNCHRONIZED_SCENE_PHASE, TrainArmoured.RobbableContainer2.SyncScene, 0f);
                                                                        TrainArmoured.RobbableContainer2.Bag.Delete();
                                                                        TrainArmoured.RobbableContainer2.Saw.Delete();
                                                                        TrainArmoured.Container2.IsCollisionEnabled = false;
                                                                        TrainArmoured.RobbableContainer2.FakeContainer.IsCollisionEnabled = true;
                                                                        Game.Player.Character.Task.ClearAll();
                                                                    }
                                                                    break;

                                                                default:
                                                                    break;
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

                }
            }

            // The start marker is drawn within 300 of StartHeistMarker. Within 1.5, a Context
            // press launches whichever mission HeistStage points to.
            if (GetDistance_VDIST2(Game.Player.Character.Position, StartHeistMarker, "<", 300f))
            {
                World.DrawMarker(MarkerType.VerticalCylinder, StartHeistMarker, Vector3.Zero, Vector3.Zero, new Vector3(0.75f, 0.75f, 0.65f), Color.FromArgb(0, 147, 255), false, false, false, null, null, false);
            }

            if (GetDistance_VDIST2(Game.Player.Character.Position, StartHeistMarker, "<", 1.5f))
            {
                DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Start The ECU Job");
                if (Game.IsControlJustPressed(GTA.Control.Context))
                {
                    // The cargoship IPL is requested on every launch, whatever the stage.
                    Function.Call(Hash.REQUEST_IPL, "cargoship");
                    // The HeistStage tests are separate ifs, but none of their bodies changes
                    // HeistStage, so exactly one setup runs for each value from 1 to 4.
                    if (HeistStage == 1)
                    {
                        // Mission_0 setup: earlier mission state is cleaned up and the entity list
                        // spawned. Every ped in the list gets a pistol and difficulty-based stats,
                        // is wrapped in a SmartAI in MerryWeatherGuards, is unfrozen, and is
                        // marked as a cop in the Cop relationship group.
                        CleanUpMission(0);
                        ListActive = ("Mission_0");
                        Mission_0_Objects.CreateEntites();

                        foreach (var Entity in Mission_0_Objects.Entities)
                        {
                            if (Entity.Entity != null)
                            {
                                if (Entity.Entity.Model.IsPed)
                                {
                                    Ped Ped = ((Ped)Entity.Entity);
                                    Ped.Weapons.Give(WeaponHash.Pistol, 9999, true, true);
                                    SetPedStatsFromDiff(Ped);
                                    MerryWeatherGuards.Add(new SmartAI(Ped));

                                    Ped.IsPositionFrozen = false;
                                    RelationshipGroup playerGroup = Function.Call<int>(Hash.GET_HASH_KEY, "Cop");
                                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Ped, playerGroup);
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Ped, 0, 0);
                                    Function.Call(Hash.SET_PED_AS_COP, Ped, 1);
                                }
                            }
                        }


                        // The first entry of Mission_0_Objects is taken as the car to recover, so
                        // that list has to keep the vehicle at index 0. The car is locked so that
                        // it can be broken into, then given a fixed mod kit and paint.
                        SessantaCar = (Vehicle)Mission_0_Objects.Entities[0].Entity;
                        SessantaCar.LockStatus = (VehicleLockStatus.CanBeBrokenIntoPersist);

                        Function.Call(Hash.SET_VEHICLE_MOD_KIT, SessantaCar, 0);
                        SessantaCar.Mods[GTA.VehicleModType.Suspension].Index = (3);
                        SessantaCar.Mods[GTA.VehicleModType.Transmission].Index = (2);
                        Function.Call(Hash.SET_VEHICLE_WINDOW_TINT, SessantaCar, 7);
                        SessantaCar.Mods[GTA.VehicleModType.Brakes].Index = (2);
                        SessantaCar.Mods[GTA.VehicleModType.Engine].Index = (3);
                        SessantaCar.Mods[GTA.VehicleModType.Exhaust].Index = (3);
                        SessantaCar.Mods[GTA.VehicleModType.Fender].Index = (0);
                        SessantaCar.Mods[GTA.VehicleModType.Frame].Index = (5);
                        SessantaCar.Mods[GTA.VehicleModType.FrontWheel].Index = (36);
                        SessantaCar.Mods[GTA.VehicleModType.RearWheel].Index = (36);
                        SessantaCar.Mods[GTA.VehicleModType.Livery].Index = (4);
                        SessantaCar.Mods[GTA.VehicleModType.RearBumper].Index = (5);
                        SessantaCar.Mods[GTA.VehicleModType.SideSkirt].Index = (8);
                        SessantaCar.Mods[GTA.VehicleModType.Spoilers].Index = (20);
                        SessantaCar.Mods[GTA.VehicleModType.FrontBumper].Index = (14);
                        SessantaCar.Mods[GTA.VehicleModType.Hood].Index = (15);
                        SessantaCar.Mods[GTA.VehicleModType.RightFender].Index = (0);

                        SessantaCar.Mods.PrimaryColor = (VehicleColor)89;
                        SessantaCar.Mods.SecondaryColor = (VehicleColor)89;
                        SessantaCar.Mods.PearlescentColor = (VehicleColor)12;


                        // Any earlier destination blips are deleted before new ones are made, so
                        // there is only one objective blip and one 100-radius area.
                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        missionBlip1 = World.CreateBlip(VespucciPoliceStation);
                        missionBlip1.Color = BlipColor.Yellow;
                        missionBlip1.Name = "Reach Destination";
                        missionBlip1.IsShortRange = true;

                        RadiusBlip1 = World.CreateBlip(VespucciPoliceStation, 100f);
                        RadiusBlip1.Color = BlipColor.Yellow;
                        RadiusBlip1.Name = "Reach Destination";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;

                        // The interior is reloaded before the intro cutscene starts at the
                        // player's position. The cutscene handler above places the player outside
                        // when it ends, while MissionStage is 1.
                        ReloadInteiror();


                        StartCutscene("tun_shop_int", null, null, null, false, Game.Player.Character.Position);

                        MissionStage = 1;
                    }

                    // Mission_1 setup: the SmartAI spawn counters are reset, a busy spinner shows
                    // while assets load, and the old mission, clipboard and bag entities are
                    // deleted.
                    if (HeistStage == 2)
                    {
                        Function.Call(Hash.REQUEST_IPL, "cargoship");
                        CleanUpMission(2);
                        SmartAISettings.SmartAI_SpawnedHelis = 0;
                        SmartAISettings.SmartAI_SpawnedCars = 0;
                        SmartAISettings.SmartAI_SpawnedPlanes = 0;
                        Function.Call(Hash.BEGIN_TEXT_COMMAND_BUSYSPINNER_ON, "STRING");
                        Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, "Loading The ECU Job Assets");
                        Function.Call(Hash.END_TEXT_COMMAND_BUSYSPINNER_ON, 5);
                        Mission_1_Objects.DeleteEntites();
                        Mission_1_Objects_ClipboardOptions.DeleteEntites();
                        Mission_1_Objects_BagOptions.DeleteEntites();

                        // One random index, BagSpawn, is drawn over the clipboard options and
                        // picks the entry in both option lists. The clipboard and bag therefore
                        // come from the same slot, and the bag list needs at least as many
                        // entries.
                        int BagSpawn = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, Mission_1_Objects_ClipboardOptions.Entities.Count);
                        int ClipboardSpawn = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, Mission_1_Objects_BagOptions.Entities.Count);

                        Mission_1_Objects_ClipboardOptions.Entities[BagSpawn].CreateObjatCoords();
                        Mission_1_Objects_BagOptions.Entities[BagSpawn].CreateObjatCoords();

                        Clipboard = (Prop)Mission_1_Objects_ClipboardOptions.Entities[BagSpawn].Entity;
                        Bag = (Prop)Mission_1_Objects_BagOptions.Entities[BagSpawn].Entity;

                        // Mission_1 guards carry carbine rifles, join HATES_PLAYER and are also
                        // flagged as cops.
                        Mission_1_Objects.CreateEntites();

                        foreach (var Entity in Mission_1_Objects.Entities)
                        {
                            if (Entity.Entity != null)
                            {
                                if (Entity.Entity.Model.IsPed)
                                {
                                    Ped Ped = ((Ped)Entity.Entity);
                                    MerryWeatherGuards.Add(new SmartAI(Ped));
                                    Ped.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                                    SetPedStatsFromDiff(Ped);

                                    RelationshipGroup playerGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Ped, playerGroup);
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Ped, 0, 0);
                                    Function.Call(Hash.SET_PED_AS_COP, Ped, 1);
                                }
                            }
                        }

                        // ListActive switches only after setup is complete, and the busy spinner
                        // is then turned off.
                        ListActive = ("Mission_1");
                        Function.Call(Hash.BUSYSPINNER_OFF);
                        MissionStage = 1;

                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        // The destination blips point at the ship at a fixed position, the same
                        // point the Mission_1 stage 1 distance test uses.
                        missionBlip1 = World.CreateBlip(new Vector3(-162.27f, -2365.40f, 10.900f));
                        missionBlip1.Color = BlipColor.Yellow;
                        missionBlip1.Name = "Reach Destination";
                        missionBlip1.IsShortRange = true;

                        RadiusBlip1 = World.CreateBlip(new Vector3(-162.27f, -2365.40f, 10.900f), 100f);
                        RadiusBlip1.Color = BlipColor.Yellow;
                        RadiusBlip1.Name = "Reach Destination";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;

                    }

                    // Mission_2 setup follows the same pattern: counters reset, spinner on, the
                    // old entities deleted and the list spawned again, with guards armed and made
                    // hostile.
                    if (HeistStage == 3)
                    {
                        CleanUpMission(3);
                        SmartAISettings.SmartAI_SpawnedHelis = 0;
                        SmartAISettings.SmartAI_SpawnedCars = 0;
                        SmartAISettings.SmartAI_SpawnedPlanes = 0;


                        Function.Call(Hash.BEGIN_TEXT_COMMAND_BUSYSPINNER_ON, "STRING");
                        Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, "Loading The ECU Job Assets");
                        Function.Call(Hash.END_TEXT_COMMAND_BUSYSPINNER_ON, 5);
                        Mission_2_Objects.DeleteEntites();

                        Mission_2_Objects.CreateEntites();

                        foreach (var Entity in Mission_2_Objects.Entities)
                        {
                            if (Entity.Entity != null)
                            {
                                if (Entity.Entity.Model.IsPed)
                                {
                                    Ped Ped = ((Ped)Entity.Entity);
                                    MerryWeatherGuards.Add(new SmartAI(Ped));
                                    Ped.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                                    SetPedStatsFromDiff(Ped);
                                    RelationshipGroup playerGroup = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                                    Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Ped, playerGroup);
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Ped, 0, 0);
                                    Function.Call(Hash.SET_PED_AS_COP, Ped, 1);
                                }
                            }
                        }


                        // Mission_2_Objects has a fixed layout. Index 0 is the schedule clipboard,
                        // index 1 the train model, lowered 1.7 below its stored position and
                        // frozen, and indices 2 to 5 the four brake cylinders kept as BrakeCyl1 to
                        // BrakeCyl4.
                        Clipboard = (Prop)Mission_2_Objects.Entities[0].Entity;
                        Mission_2_Objects.Entities[1].Entity.Position = (new Vector3(Mission_2_Objects.Entities[1].Position.X, Mission_2_Objects.Entities[1].Position.Y, Mission_2_Objects.Entities[1].Position.Z - 1.7f));
                        Mission_2_Objects.Entities[1].Entity.IsPositionFrozen = true;

                        ListActive = ("Mission_2");
                        Function.Call(Hash.BUSYSPINNER_OFF);
                        MissionStage = 1;
                        BrakeCyl1 = (Prop)Mission_2_Objects.Entities[2].Entity;
                        BrakeCyl2 = (Prop)Mission_2_Objects.Entities[3].Entity;
                        BrakeCyl3 = (Prop)Mission_2_Objects.Entities[4].Entity;
                        BrakeCyl4 = (Prop)Mission_2_Objects.Entities[5].Entity;


                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        // The destination blips use the lowered train's live position.
                        missionBlip1 = World.CreateBlip(Mission_2_Objects.Entities[1].Entity.Position);
                        missionBlip1.Color = BlipColor.Yellow;
                        missionBlip1.Name = "Reach Destination";
                        missionBlip1.IsShortRange = true;

                        RadiusBlip1 = World.CreateBlip(Mission_2_Objects.Entities[1].Entity.Position, 100f);
                        RadiusBlip1.Color = BlipColor.Yellow;
                        RadiusBlip1.Name = "Reach Destination";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;
                    }

                    // Finale setup: any backup helicopter from an earlier attempt is deleted and
                    // CleanUpMission(3) runs.
                    if (HeistStage == 4)
                    {
                        if (BackupHeli != null)
                        {
                            BackupHeli.Delete();
                        }


                        CleanUpMission(3);
                        SmartAISettings.SmartAI_SpawnedHelis = 0;
                        SmartAISettings.SmartAI_SpawnedCars = 0;
                        SmartAISettings.SmartAI_SpawnedPlanes = 0;


                        Function.Call(Hash.BEGIN_TEXT_COMMAND_BUSYSPINNER_ON, "STRING");
                        Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, "Loading The ECU Job Assets");
                        Function.Call(Hash.END_TEXT_COMMAND_BUSYSPINNER_ON, 5);


                        // Every entity of an earlier ArmouredTrain is deleted before a new one is
                        // made: cars, attacking peds, extra props, turrets, cylinders and the
                        // train. Only one train is then in play.
                        if(ArmouredTrainTest != null)
                        {
                            if(ArmouredTrainTest.TrainCars.Count > 0)
                            {
                                foreach (var Entity in ArmouredTrainTest.TrainCars)
                                {
                                    if (Entity != null)
                                    {
                                        Entity.Delete();
                                    }

                                }
                            }

                            if (ArmouredTrainTest.AttackingPeds.Count > 0)
                            {
                                foreach (var Entity in ArmouredTrainTest.AttackingPeds)
                                {
                                    if (Entity != null)
                                    {
                                        Entity.Delete();
                                    }

                                }
                            }

                            if (ArmouredTrainTest.SecondaryProps.Count > 0)
                            {
                                foreach (var Entity in ArmouredTrainTest.SecondaryProps)
                                {
                                    if (Entity != null)
                                    {
                                        Entity.Delete();
                                    }

                                }
                            }

                            if (ArmouredTrainTest.Turrets.Count > 0)
                            {
                                foreach (var Entity in ArmouredTrainTest.Turrets)
                                {
                                    if (Entity != null)
                                    {
                                        Entity.Delete();
                                    }

                                }
                            }

                            if (ArmouredTrainTest.BrakeCylinders.Count > 0)
                            {
                                foreach (var Entity in ArmouredTrainTest.BrakeCylinders)
                                {
                                    if (Entity != null)
                                    {
                                        Entity.Delete();
                                    }

                                }
                            }

                            if (ArmouredTrainTest.Train != null)
                            {
                                ArmouredTrainTest.Train.Delete();
                            }
                        }

                        // The new train is only an object at this point. The train section spawns
                        // it once the player comes within 800 of this spawn.
                        ArmouredTrainTest = new ArmouredTrain(new Vector3(54.76f, 3406.86f, 48.70f));


                        ListActive = ("Mission_3");

                        Function.Call(Hash.BUSYSPINNER_OFF);
                        MissionStage = 1;


                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        // The intercept blip sits at the same point the Mission_3 stage 1 test
                        // uses.
                        missionBlip1 = World.CreateBlip(new Vector3(560.5f, 3183.63f, 41.6f));
                        missionBlip1.Color = BlipColor.Yellow;
                        missionBlip1.Name = "Train Intercept Point";
                        missionBlip1.IsShortRange = true;

                        RadiusBlip1 = World.CreateBlip(new Vector3(560.5f, 3183.63f, 41.6f), 100f);
                        RadiusBlip1.Color = BlipColor.Yellow;
                        RadiusBlip1.Name = "Train Intercept Point";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;
                    }
                }
            }

            // Mission0 Tick
            if (ListActive.Equals("Mission_0"))
            {
                // -100 is the failed or finished state. Clean-up waits until the HeistGlobals
                // failed screen is no longer shown, then clears ListActive so this block stops
                // running.
                if (MissionStage == -100)
                {
                    if (!LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed)
                    {

                        ListActive = ("");
                        CleanUpMission(0);
                    }
                }
                // Player death or a destroyed car fails the mission once. The -100 check stops the
                // failure from being raised again on later ticks.
                if (!Game.Player.IsAlive && !MissionStage.Equals(-100))
                {
                    MissionStage = (-100);
                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job : Sessanta's Car");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission1_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.HeistFailedReason = ("You Died");
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed = (true);
                }

                if (SessantaCar != null)
                {
                    if (!SessantaCar.IsAlive && !MissionStage.Equals(-100))
                    {
                        MissionStage = (-100);
                        LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                        LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job : Sessanta's Car");
                        LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission1_Pay);
                        LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                        LANNOVIKModHelperNew.HeistGlobals.HeistFailedReason = ("Sessanta's Car Was Destroyed");
                        LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed = (true);
                    }
                }

                // Stage 1 waits for the player to come within 100 of the station. The subtitle is
                // held back while the intro cutscene is playing.
                if (MissionStage == 1)
                {
                    if (!PlayingCutscene)
                    {
                        Screen.ShowSubtitle("Go to the ~y~Vespucci Police Station", 2500);
                    }

                    if (GetDistance_VDIST2(Game.Player.Character.Position, VespucciPoliceStation, "<", 100f))
                    {
                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }

                        // Reaching the station removes the destination blips and marks the car
                        // with a blue blip.
                        MissionStage = 2;

                        SessantaCar.AddBlip();
                        SessantaCar.AttachedBlip.Sprite = (BlipSprite)326;
                        SessantaCar.AttachedBlip.Color = BlipColor.Blue;
                        SessantaCar.AttachedBlip.Name = ("Sessanta's Car");
                    }
                }

                // Stage 2 runs the guards with a 70 radius, a 43-degree sight angle, and no cone
                // or AI blips. Within 25 of the car the wanted level is set to 3 on every tick,
                // and getting in unlocks the car and moves to stage 3.
                if (MissionStage == 2)
                {
                    SmartAISettings.Radius = 70f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 43f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.DisableAiBlip = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    World.DrawMarker(MarkerType.ChevronUpx1, SessantaCar.GetOffsetPosition(new Vector3(0, 0, 1.25f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.FromArgb(0, 147, 255), true, true, false, null, null, false);

                    if (GetDistance_VDIST2(Game.Player.Character.Position, SessantaCar.Position, "<", 25f))
                    {
                        Game.Player.WantedLevel = 3;
                    }

                    Screen.ShowSubtitle("Recover ~b~Sessanta's Car", 2500);

                    if (Game.Player.Character.CurrentVehicle == SessantaCar)
                    {
                        SessantaCar.LockStatus = (VehicleLockStatus.Unlocked);
                        Game.Player.WantedLevel =3;
                        MissionStage = 3;
                    }
                }

                // Stage 3 keeps the guards running and waits for the wanted level to reach 0.
                if (MissionStage == 3)
                {
                    SmartAISettings.Radius = 70f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 43f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.DisableAiBlip = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    Screen.ShowSubtitle("Lose the ~r~Cops", 2500);

                    if (Game.Player.WantedLevel == 0)
                    {
                        MissionStage = 4;
                    }
                }

                // Stage 4 ends when the car itself, not the player, is within 5 of AutoshopPos.
                // The delivery cutscene then runs, and the cutscene handler moves the mission to
                // stage 6 when it finishes.
                if (MissionStage == 4)
                {
                    Screen.ShowSubtitle("Deliver Sessanta's Car to the ~y~Auto shop.", 2500);

                    if (GetDistance_VDIST2(SessantaCar.Position, AutoshopPos, "<", 5f))
                    {
                        ReloadInteiror();
                        StartCutscene("tun_shop_ext", null, null, null, false, Game.Player.Character.Position);
                        MissionStage = 5;
                    }
                }

                // Stage 6 pays out: clean-up, the passed screen through HeistGlobals, HeistStage 2
                // saved to the config so the next launch starts Mission_1, and Mission_Intro_Pay
                // added to the player's money.
                if (MissionStage == 6)
                {
                    SessantaCar.AttachedBlip.Alpha = 0;

                    CleanUpMission(0);
                    ListActive = ("");


                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job: Impounded Car");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission_Intro_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistPassed = (true);

                    HeistStage = (2);
                    Config.SetValue("MissionStage", "HeistStage", HeistStage);
                    Config.Save();

                    InAutoshop = false;
                    Game.Player.Money += Mission_Intro_Pay;
                }
            }

            // Mission1 Tick
            if (ListActive.Equals("Mission_1"))
            {
                // Four angled areas of the map are drawn onto the minimap on every tick of
                // Mission_1.
                Function.Call(Hash.DRAW_ANGLED_AREA_OF_MAP_TO_MINIMAP, -227.32095f, -2359.71f, 25.235537f, 3f, 2f, 2f, 0.0f, false, 7);
                Function.Call(Hash.DRAW_ANGLED_AREA_OF_MAP_TO_MINIMAP, -236.8192f, -2359.2336f, 17.231823f, 6f, 3f, 2f, 0.0f, false, 7);
                Function.Call(Hash.DRAW_ANGLED_AREA_OF_MAP_TO_MINIMAP, -213.44884f, -2375.1292f, 10.319207f, 2.5f, 1f, 2f, 0.0f, false, 7);
                Function.Call(Hash.DRAW_ANGLED_AREA_OF_MAP_TO_MINIMAP, -222.074f, -2374.5176f, 14.051224f, 2f, 1f, 2f, 0.0f, false, 7);
                // The failure states work as in Mission_0, with CleanUpMission(1).
                if (MissionStage == -100)
                {
                    if (!LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed)
                    {
                        ListActive = ("");
                        CleanUpMission(1);
                    }
                }
                if (!Game.Player.IsAlive && !MissionStage.Equals(-100))
                {
                    MissionStage = (-100);
                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job : Timetable");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission1_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.HeistFailedReason = ("You Died");
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed = (true);
                }


                // Stage 1 uses wider guard settings (a 140 radius, 75 degrees, cone shown) until
                // the player is within 300 of the ship.
                if (MissionStage == 1)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);
                    Screen.ShowSubtitle("Go to ~y~Elysian Island", 2500);

                    if (GetDistance_VDIST2(Game.Player.Character.Position, new Vector3(-162.27f, -2365.40f, 10.900f), "<", 300f))
                    {
                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }

                        // AwaitPhoneClose is cleared so the photo step starts fresh.
                        AwaitPhoneClose = false;
                        MissionStage = 2;
                    }
                }

                if (MissionStage == 2)
                {
                    SmartAISettings.Radius = 70f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 43f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    // The ship's area blip is added once, rotated 270 and coloured by numeric
                    // value.
                    if (AreaBlip == null)
                    {
                        AreaBlip = Function.Call<Blip>(GTA.Native.Hash.ADD_BLIP_FOR_AREA, -163.87f, -2365.8f, 8.3f, 30f, 160f);
                        Function.Call(Hash.SET_BLIP_ROTATION, AreaBlip, 270);
                        AreaBlip.Alpha = 144;
                        AreaBlip.Color = (BlipColor)66;
                        AreaBlip.IsShortRange = true;
                    }

                    // Inside the ship's bounding box, the radar switches to the interior map of
                    // the fake boat model for that frame.
                    PlayerNearCargoShipA = (Function.Call<bool>(Hash.IS_ENTITY_IN_AREA, Game.Player.Character, -264.536f, -2386.203f, 3.808094f, -66.45306f, -2346.207f, 76.36792f, 1, 1, 0));
                    if (PlayerNearCargoShipA)
                    {
                        Function.Call(Hash.SET_RADAR_AS_INTERIOR_THIS_FRAME, Function.Call<int>(Hash.GET_HASH_KEY, "v_fakeboatpo1sh1"), -165.34f, -2350.03f, 0, 0);
                    }

                    if (GetDistance_VDIST2(Game.Player.Character.Position, Clipboard.Position, ">", 5f))
                    {
                        Screen.ShowSubtitle("Search the rear of the ship for the ~g~container manifest", 2500);
                    }
                    else
                    {
                        Screen.ShowSubtitle("Take a ~c~Photo~w~ of the ~g~container manifest", 2500);
                    }

                    // The camera app counts as open when one thread is running the appCamera
                    // script. CameraOpenTime counts the consecutive ticks it has been open and
                    // drops to 0 when it closes.
                    int cameraOpen = Function.Call<int>(Hash.GET_NUMBER_OF_THREADS_RUNNING_THE_SCRIPT_WITH_THIS_HASH, Function.Call<int>(Hash.GET_HASH_KEY, "appCamera"));

                    if (cameraOpen == 1)
                    {
                        CameraOpenTime++;
                    }
                    else
                    {
                        CameraOpenTime = 0;
                    }

                    bool selfie = Function.Call<bool>(Hash.IS_SELFIE_CAM_ACTIVE);
                    // A photo counts once the rear camera has been open for 100 ticks. A cancel
                    // press, a closed app or the clipboard being off screen cancels it. At 60
                    // ticks a second, 100 ticks is about 1.7 seconds.
                    bool cameraTakePhoto = selfie == false && cameraOpen == 1 && (CameraOpenTime >= 100);

                    if (Game.IsControlJustPressed(GTA.Control.PhoneCancel))
                    {
                        CameraOpenTime = 0;
                        cameraOpen = 0;
                        cameraTakePhoto = false;
                    }


                    if (cameraOpen == 0)
                    {
                        cameraTakePhoto = false;
                    }

                    if (!Clipboard.IsOnScreen)
                    {
                        cameraTakePhoto = false;
                    }

                    // After a photo, the mission waits for the phone to close. It then moves to
                    // stage 3, sets a 30000 ms callback timer and spawns three MESA3 cars near the
                    // docks.
                    if (AwaitPhoneClose)
                    {
                        Screen.ShowSubtitle("Close your Phone and wait for a text from ~c~Sessanta.", 2500);

                        if (cameraOpen == 0)
                        {

                            AwaitPhoneClose = false;
                            CallBackTime = Game.GameTime + 30000;
                            MissionStage = 3;
                            SpawnMerryweatherCar(new Vector3(-13.07f, -2516.20f, 5.05f), 55f, "MESA3");
                            SpawnMerryweatherCar(new Vector3(-24.50f, -2508.20f, 5.05f), 55f, "MESA3");
                            SpawnMerryweatherCar(new Vector3(-39.50f, -2497.20f, 5.05f), 55f, "MESA3");
                        }
                    }

                    // The photo only counts within 5 of the clipboard, where a green chevron is
                    // drawn over it. Taking it resets the tick count and raises AwaitPhoneClose,
                    // which the block above acts on from the next tick.
                    if (Clipboard != null)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, Clipboard.Position, "<", 5f))
                        {
                            World.DrawMarker(MarkerType.ChevronUpx1, Clipboard.GetOffsetPosition(new Vector3(0, 0, 0.75f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.LimeGreen, true, true, false, null, null, false);

                            if (cameraTakePhoto)
                            {
                                CameraOpenTime = 0;
                                cameraTakePhoto = false;
                                if (cameraOpen == 1)
                                {
                                    AwaitPhoneClose = true;
                                }
                            }
                        }
                    }
                }

                // Stage 3 only waits out CallBackTime. If the photo stage ended at GameTime
                // 200000, the mission moves to stage 4 at 230000.
                if (MissionStage == 3)
                {
                    SmartAISettings.Radius = 70f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 43f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    PlayerNearCargoShipA = (Function.Call<bool>(Hash.IS_ENTITY_IN_AREA, Game.Player.Character, -264.536f, -2386.203f, 3.808094f, -66.45306f, -2346.207f, 76.36792f, 1, 1, 0));
                    if (PlayerNearCargoShipA)
                    {
                        Function.Call(Hash.SET_RADAR_AS_INTERIOR_THIS_FRAME, Function.Call<int>(Hash.GET_HASH_KEY, "v_fakeboatpo1sh1"), -165.34f, -2350.03f, 0, 0);
                    }

                    Screen.ShowSubtitle("Wait for ~c~Sessanta~w~ to message back with what to do next.", 2500);

                    if (Game.GameTime >= CallBackTime)
                    {
                        MissionStage = 4;
                    }
                }

                if (MissionStage == 4)
                {
                    SmartAISettings.Radius = 70f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 43f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    // Stage 4 forces the interior radar on every tick, without the area test used
                    // in the other stages.
                    Function.Call(Hash.SET_RADAR_AS_INTERIOR_THIS_FRAME, Function.Call<int>(Hash.GET_HASH_KEY, "v_fakeboatpo1sh1"), -165.34f, -2350.03f, 0, 100);


                    if (GetDistance_VDIST2(Game.Player.Character.Position, Bag.Position, ">", 5f))
                    {
                        Screen.ShowSubtitle("search the front of the ship for the ~g~cutting saw", 2500);
                    }
                    else
                    {
                        Screen.ShowSubtitle("Steal the ~g~cutting saw", 2500);
                    }


                    // Within 1.5 of the bag, a Context press takes it. A sound plays with the MP
                    // audio flag turned on only for that call, the destination blips move to
                    // AutoshopPos with a 40 radius, the bag is hidden, and stage 5 begins.
                    if (Bag != null)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, Bag.Position, "<", 1.5f))
                        {
                            World.DrawMarker(MarkerType.ChevronUpx1, Bag.GetOffsetPosition(new Vector3(0, 0, 0.75f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.LimeGreen, true, true, false, null, null, false);
                            DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup the Cutting Saw Bag");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                Audio.SetAudioFlag(AudioFlags.LoadMPData, true);
                                Audio.PlaySoundFrontend("LOCAL_PLYR_CASH_COUNTER_COMPLETE", "DLC_HEISTS_GENERAL_FRONTEND_SOUNDS");
                                Audio.SetAudioFlag(AudioFlags.LoadMPData, false);

                                if (missionBlip1 != null)
                                {
                                    missionBlip1.Delete();
                                }
                                if (RadiusBlip1 != null)
                                {
                                    RadiusBlip1.Delete();
                                }
                                missionBlip1 = World.CreateBlip(AutoshopPos);
                                missionBlip1.Color = BlipColor.Yellow;
                                missionBlip1.Name = "Reach Destination";
                                missionBlip1.IsShortRange = true;
                                RadiusBlip1 = World.CreateBlip(AutoshopPos, 40f);
                                RadiusBlip1.Color = BlipColor.Yellow;
                                RadiusBlip1.Name = "Reach Destination";
                                RadiusBlip1.IsShortRange = true;

                                Bag.Opacity = 0;

                                MissionStage = 5;

                                // Three MESA3 cars spawn in a column, the second and third 10 and
                                // 20 behind the first along its heading. The ship area blip is
                                // then removed.
                                Vehicle vehicle = SpawnMerryweatherCar(new Vector3(2536.38f, 1974.989f, 19.15f), -174f, "MESA3");

                                SpawnMerryweatherCar(vehicle.GetOffsetPosition(new Vector3(0, -10, 0)), -174f, "MESA3");
                                SpawnMerryweatherCar(vehicle.GetOffsetPosition(new Vector3(0, -20, 0)), -174f, "MESA3");

                                if (AreaBlip != null)
                                {
                                    AreaBlip.Delete();
                                }
                            }
                        }
                    }


                }

                // Stage 5 makes the destination blips made at pickup visible, setting their alpha
                // on every tick.
                if (MissionStage == 5)
                {

                    if (missionBlip1 != null)
                    {
                        missionBlip1.Alpha = 255;
                    }
                    if (RadiusBlip1 != null)
                    {
                        RadiusBlip1.Alpha = 144;
                    }

                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    PlayerNearCargoShipA = (Function.Call<bool>(Hash.IS_ENTITY_IN_AREA, Game.Player.Character, -264.536f, -2386.203f, 3.808094f, -66.45306f, -2346.207f, 76.36792f, 1, 1, 0));
                    if (PlayerNearCargoShipA)
                    {
                        Function.Call(Hash.SET_RADAR_AS_INTERIOR_THIS_FRAME, Function.Call<int>(Hash.GET_HASH_KEY, "v_fakeboatpo1sh1"), -165.34f, -2350.03f, 0, 0);
                    }

                    Screen.ShowSubtitle("return to the ~y~autoshop", 2500);

                    // Reaching AutoshopPos passes the mission: HeistStage 3 is saved, so the next
                    // launch starts Mission_2, and Mission1_Pay is added.
                    if (GetDistance_VDIST2(Game.Player.Character.Position, AutoshopPos, "<", 5f))
                    {
                        MissionStage = (-100);
                        LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                        LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job: Train Inventory");
                        LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission1_Pay);
                        LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                        LANNOVIKModHelperNew.HeistGlobals.ShowHeistPassed = (true);

                        HeistStage = (3);
                        Config.SetValue("MissionStage", "HeistStage", HeistStage);
                        Config.Save();
                        InAutoshop = false;
                        Game.Player.Money += Mission1_Pay;
                    }
                }
            }

            // Mission2 Tick
            if (ListActive.Equals("Mission_2"))
            {
                // The failure handling is the same as in the other missions, with
                // CleanUpMission(2).
                if (MissionStage == -100)
                {
                    if (!LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed)
                    {
                        ListActive = ("");
                        CleanUpMission(2);
                    }
                }
                if (!Game.Player.IsAlive && !MissionStage.Equals(-100))
                {
                    MissionStage = (-100);
                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job : Manifest");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission2_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.HeistFailedReason = ("You Died");
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed = (true);
                }
                // Stage 1 ends within 200 of the train's stored position. That is
                // Entities[1].Position, not the lowered entity.
                if (MissionStage == 1)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);
                    Screen.ShowSubtitle("go to ~y~Plamer-Taylor Power station", 2500);

                    if (GetDistance_VDIST2(Game.Player.Character.Position, Mission_2_Objects.Entities[1].Position, "<", 200f))
                    {
                        MissionStage = 2;
                    }
                }

                if (MissionStage == 2)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    Screen.ShowSubtitle("go to ~y~Train.", 2500);

                    // Within 80, a text arrives and the blips switch to a photo blip on the train.
                    // AwaitPhoneClose is cleared and stage 3 begins.
                    if (GetDistance_VDIST2(Game.Player.Character.Position, Mission_2_Objects.Entities[1].Position, "<", 80f))
                    {
                        TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "First off, ill need a photo of the train. Use your Snapmatic on your phone.", 1);

                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        missionBlip1 = World.CreateBlip(Mission_2_Objects.Entities[1].Entity.Position);
                        missionBlip1.Color = (BlipColor)55;
                        missionBlip1.Name = "Take Photo";
                        missionBlip1.IsShortRange = true;
                        RadiusBlip1 = World.CreateBlip(Mission_2_Objects.Entities[1].Entity.Position, 100f);
                        RadiusBlip1.Color = (BlipColor)55;
                        RadiusBlip1.Name = "Take Photo";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;

                        AwaitPhoneClose = false;
                        MissionStage = 3;
                    }
                }

                if (MissionStage == 3)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    Screen.ShowSubtitle("Take a ~g~Photo~w~ of the ~y~Train~w~ for ~c~Sessanta.", 2500);

                    // The camera tracking matches Mission_1. The on-screen test for this photo
                    // uses Entities[2], the entity kept as BrakeCyl1.
                    int cameraOpen = Function.Call<int>(Hash.GET_NUMBER_OF_THREADS_RUNNING_THE_SCRIPT_WITH_THIS_HASH, Function.Call<int>(Hash.GET_HASH_KEY, "appCamera"));

                    if (cameraOpen == 1)
                    {
                        CameraOpenTime++;
                    }
                    else
                    {
                        CameraOpenTime = 0;
                    }

                    bool selfie = Function.Call<bool>(Hash.IS_SELFIE_CAM_ACTIVE);
                    bool cameraTakePhoto = selfie == false && cameraOpen == 1 && (CameraOpenTime >= 100);

                    if (!Mission_2_Objects.Entities[2].Entity.IsOnScreen)
                    {
                        cameraTakePhoto = false;
                    }

                    if (Game.IsControlJustPressed(GTA.Control.PhoneCancel))
                    {
                        CameraOpenTime = 0;
                        cameraOpen = 0;
                        cameraTakePhoto = false;
                    }

                    if (cameraOpen == 0)
                    {
                        cameraTakePhoto = false;
                    }


                    // Closing the phone after the photo sends the next text, removes the photo
                    // blips and puts a blip on each of the four brake cylinders.
                    if (AwaitPhoneClose)
                    {
                        Screen.ShowSubtitle("Close your Phone and wait for a text from ~c~Sessanta.", 2500);

                        if (cameraOpen == 0)
                        {
                            AwaitPhoneClose = false;

                            TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "Good, now get a close up photo of the break Cylinders.", 1);

                            if (missionBlip1 != null)
                            {
                                missionBlip1.Delete();
                            }
                            if (RadiusBlip1 != null)
                            {
                                RadiusBlip1.Delete();
                            }

                            BrakeCyl1.AddBlip();
                            BrakeCyl1.AttachedBlip.Sprite = (BlipSprite)744;
                            BrakeCyl1.AttachedBlip.Name = "Take Photo of Brake Cylinder";

                            BrakeCyl2.AddBlip();
                            BrakeCyl2.AttachedBlip.Sprite = (BlipSprite)744;
                            BrakeCyl2.AttachedBlip.Name = "Take Photo of Brake Cylinder";

                            BrakeCyl3.AddBlip();
                            BrakeCyl3.AttachedBlip.Sprite = (BlipSprite)744;
                            BrakeCyl3.AttachedBlip.Name = "Take Photo of Brake Cylinder";


                            BrakeCyl4.AddBlip();
                            BrakeCyl4.AttachedBlip.Sprite = (BlipSprite)744;
                            BrakeCyl4.AttachedBlip.Name = "Take Photo of Brake Cylinder";
                            MissionStage = 4;
                        }
                    }

                    if (Mission_2_Objects.Entities[2].Entity.IsOnScreen)
                    {
                        if (cameraTakePhoto)
                        {
                            CameraOpenTime = 0;
                            cameraTakePhoto = false;
                            if (cameraOpen == 1)
                            {
                                AwaitPhoneClose = true;
                            }
                        }
                    }
                }

                if (MissionStage == 4)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);
                    int cameraOpen = Function.Call<int>(Hash.GET_NUMBER_OF_THREADS_RUNNING_THE_SCRIPT_WITH_THIS_HASH, Function.Call<int>(Hash.GET_HASH_KEY, "appCamera"));

                    if (cameraOpen == 1)
                    {
                        CameraOpenTime++;
                    }
                    else
                    {
                        CameraOpenTime = 0;
                    }

                    bool selfie = Function.Call<bool>(Hash.IS_SELFIE_CAM_ACTIVE);
                    bool cameraTakePhoto = selfie == false && cameraOpen == 1 && (CameraOpenTime >= 100);

                    if (Game.IsControlJustPressed(GTA.Control.PhoneCancel))
                    {
                        CameraOpenTime = 0;
                        cameraOpen = 0;
                        cameraTakePhoto = false;
                    }

                    if (cameraOpen == 0)
                    {
                        cameraTakePhoto = false;
                    }

                    // A cylinder photo needs at least one cylinder on screen and within 10 of the
                    // player. If any of the four is null, the acceptance block below is never
                    // entered, so no photo can count.
                    if (BrakeCyl1 != null && BrakeCyl2 != null && BrakeCyl3 != null && BrakeCyl4 != null)
                    {
                        if (!BrakeCyl1.IsOnScreen && !BrakeCyl2.IsOnScreen && !BrakeCyl3.IsOnScreen && !BrakeCyl4.IsOnScreen)
                        {
                            cameraTakePhoto = false;
                        }
                    }

                    // When the phone closes after that photo, the cylinder blips are hidden and a
                    // control tower blip with a 40 radius is placed on the clipboard, Entities[0].
                    if (AwaitPhoneClose)
                    {
                        Screen.ShowSubtitle("Close your Phone and wait for a text from ~c~Sessanta.", 2500);
                        if (cameraOpen == 0)
                        {
                            AwaitPhoneClose = false;

                            TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "Their might be a manifest for the train hual, check the Control tower.", 1);

                            if (BrakeCyl1.AttachedBlip != null)
                            {
                                BrakeCyl1.AttachedBlip.Alpha = 0;
                            }
                            if (BrakeCyl2.AttachedBlip != null)
                            {
                                BrakeCyl2.AttachedBlip.Alpha = 0;
                            }

                            if (BrakeCyl3.AttachedBlip != null)
                            {
                                BrakeCyl3.AttachedBlip.Alpha = 0;
                            }
                            if (BrakeCyl4.AttachedBlip != null)
                            {
                                BrakeCyl4.AttachedBlip.Alpha = 0;
                            }

                            if (missionBlip1 != null)
                            {
                                missionBlip1.Delete();
                            }
                            if (RadiusBlip1 != null)
                            {
                                RadiusBlip1.Delete();
                            }
                            missionBlip1 = World.CreateBlip(Mission_2_Objects.Entities[0].Entity.Position);
                            missionBlip1.Color = (BlipColor)66;
                            missionBlip1.Name = "Search Control Tower";
                            missionBlip1.IsShortRange = true;
                            RadiusBlip1 = World.CreateBlip(Mission_2_Objects.Entities[0].Entity.Position, 40f);
                            RadiusBlip1.Color = (BlipColor)66;
                            RadiusBlip1.Name = "Search Control Tower";
                            RadiusBlip1.IsShortRange = true;
                            RadiusBlip1.Alpha = 144;

                            MissionStage = 5;
                        }
                    }

                    if (BrakeCyl1 != null && BrakeCyl2 != null && BrakeCyl3 != null && BrakeCyl4 != null)
                    {
                        if ((BrakeCyl1.IsOnScreen || BrakeCyl2.IsOnScreen || BrakeCyl3.IsOnScreen || BrakeCyl4.IsOnScreen))
                        {
                            if (GetDistance_VDIST2(BrakeCyl1.Position, Game.Player.Character.Position, "<", 10f) ||
                                GetDistance_VDIST2(BrakeCyl2.Position, Game.Player.Character.Position, "<", 10f) ||
                                GetDistance_VDIST2(BrakeCyl3.Position, Game.Player.Character.Position, "<", 10f) ||
                                GetDistance_VDIST2(BrakeCyl4.Position, Game.Player.Character.Position, "<", 10f))
                            {
                                if (cameraTakePhoto)
                                {
                                    CameraOpenTime = 0;
                                    cameraTakePhoto = false;
                                    if (cameraOpen == 1)
                                    {
                                        AwaitPhoneClose = true;
                                        Screen.ShowSubtitle("Close your Phone and wait for a text from ~c~Sessanta.", 2500);
                                    }
                                }
                            }
                        }
                    }

                    // The cylinder subtitle is suppressed while waiting for the phone to close, so
                    // the close-phone subtitle shows instead.
                    if (!AwaitPhoneClose)
                    {
                        Screen.ShowSubtitle("Take a close-up ~g~Photo~w~ of the one of the ~r~Train's Brake Cylinders~w~ for ~c~Sessanta.", 2500);
                    }
                }

                if (MissionStage == 5)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (true);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);
                    Screen.ShowSubtitle("search the ~y~controll tower~w~ for the ~g~train schedule.", 2500);

                    // Within 2.5 of the clipboard, a press takes the schedule: the blips are
                    // removed, the clipboard is hidden and stage 6 begins.
                    if (Clipboard != null)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, Clipboard.Position, "<", 2.5f))
                        {
                            World.DrawMarker(MarkerType.ChevronUpx1, Clipboard.GetOffsetPosition(new Vector3(0, 0, 0.75f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.LimeGreen, true, true, false, null, null, false);
                            DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Train Schedule");
                            if (Game.IsControlJustPressed(GTA.Control.Context))
                            {
                                if (missionBlip1 != null)
                                {
                                    missionBlip1.Delete();
                                }
                                if (RadiusBlip1 != null)
                                {
                                    RadiusBlip1.Delete();
                                }
                                Clipboard.Opacity = 0;
                                MissionStage = 6;

                                TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "Thats all we need, return to the Autoshop.", 1);
                            }
                        }
                    }
                }

                if (MissionStage == 6)
                {
                    Screen.ShowSubtitle("Deliver the ~g~train schedule~w~ to the ~y~autoshop", 2500);
                    // Delivery within 5 of AutoshopPos passes the mission, saves HeistStage 4 and
                    // adds Mission2_Pay.
                    if (GetDistance_VDIST2(Game.Player.Character.Position, AutoshopPos, "<", 5f))
                    {
                        MissionStage = (-100);
                        LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                        LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job: Schedule");
                        LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission2_Pay);
                        LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                        LANNOVIKModHelperNew.HeistGlobals.ShowHeistPassed = (true);

                        HeistStage = (4);
                        Config.SetValue("MissionStage", "HeistStage", HeistStage);
                        Config.Save();
                        InAutoshop = false;

                        Game.Player.Money += Mission2_Pay;
                    }
                }
            }

            // Mission3 Tick
            if (ListActive.Equals("Mission_3"))
            {
                if (MissionStage == -100)
                {
                    if (!LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed)
                    {
                        ListActive = ("");
                        CleanUpMission(3);
                    }
                }
                // Death during the finale raises the failed screen once, as in the other missions.
                if (!Game.Player.IsAlive && !MissionStage.Equals(-100))
                {
                    MissionStage = (-100);
                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job : Finale");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission2_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.HeistFailedReason = ("You Died");
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistFailed = (true);
                }

                // Random trains are disabled on every tick of the finale.
                Function.Call(Hash.SET_RANDOM_TRAINS, false);
                Function.Call(Hash.SET_DISABLE_RANDOM_TRAINS_THIS_FRAME, true);

                if (MissionStage == 1)
                {
                    Screen.ShowSubtitle("Go to the train route ~y~intercept point", 2500);
                    // Coming within 100 of the intercept point clears the blips and, if the train
                    // exists, spawns an ANNIHILATOR2 35 behind and 75 above it. The four
                    // per-cylinder spawn flags are also cleared.
                    if (GetDistance_VDIST2(Game.Player.Character.Position, new Vector3(560.50f, 3183.63f, 41.600f), "<", 100f))
                    {
                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        if (ArmouredTrainTest.Train != null)
                        {
                            Vector3 heliPosition = ArmouredTrainTest.Train.GetOffsetPosition(new Vector3(0, -35, 75));
                            BackupHeli = SpawnMerryweatherHeli(heliPosition, ArmouredTrainTest.Train.Heading, "ANNIHILATOR2");

                            BackupHeli.IsPositionFrozen = (false);
                        }
                        BrakeCyldr1Dead = false;
                        BrakeCyldr2Dead = false;
                        BrakeCyldr3Dead = false;
                        BrakeCyldr4Dead = false;
                        MissionStage = 2;
                    }

                    // While waiting, the delivery blips are hidden and the train blip is restyled
                    // but kept invisible. Setting the speed to 0 after the train section set it to
                    // 15 holds the train still.
                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest.DeliveryPoint != null)
                        {
                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                        }
                        if (ArmouredTrainTest.Radius != null)
                        {
                            ArmouredTrainTest.Radius.Alpha = 0;
                        }

                        if (ArmouredTrainTest.Train != null)
                        {
                            if (ArmouredTrainTest.Train.AttachedBlip != null)
                            {
                                ArmouredTrainTest.Train.AttachedBlip.Sprite = (BlipSprite)795;
                                ArmouredTrainTest.Train.AttachedBlip.Name = ("Merryweather Train");
                                ArmouredTrainTest.Train.AttachedBlip.Color = BlipColor.Red;
                                ArmouredTrainTest.Train.AttachedBlip.Alpha = 0;
                            }
                            ArmouredTrainTest.Train.ForwardSpeed = (0f);
                            Function.Call(Hash.SET_TRAIN_SPEED, ArmouredTrainTest.Train, 0f);
                            Function.Call(Hash.SET_TRAIN_CRUISE_SPEED, ArmouredTrainTest.Train, 0f);
                        }
                    }
                }

                if (MissionStage == 2)
                {
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.CanAttackPlayerInHeli = (true);
                    SmartAISettings.CanAttackPlayerInPlane = (true);
                    SmartAISettings.CanAttackPlayerInBoat = (true);
                    SmartAISettings.CanAttackPlayerInCar = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    if (BackupHeli != null)
                    {
                        BackupHeli.IsPositionFrozen = (false);
                    }
                    Screen.ShowSubtitle("wait for the ~r~merryweather train", 2500);
                    // TrainStopped is set false here after the train section has already read it
                    // this tick. The train section works it out from the cylinders again on the
                    // next tick.
                    ArmouredTrainTest.TrainStopped = (false);
                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest.DeliveryPoint != null)
                        {
                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                        }
                        if (ArmouredTrainTest.Radius != null)
                        {
                            ArmouredTrainTest.Radius.Alpha = 0;
                        }

                        if (ArmouredTrainTest.Train != null)
                        {
                            if (ArmouredTrainTest.Train.AttachedBlip != null)
                            {
                                ArmouredTrainTest.Train.AttachedBlip.Sprite = (BlipSprite)795;
                                ArmouredTrainTest.Train.AttachedBlip.Name = ("Merryweather Train");
                                ArmouredTrainTest.Train.AttachedBlip.Color = BlipColor.Red;
                                ArmouredTrainTest.Train.AttachedBlip.Alpha = 255;
                            }
                            // From stage 2 the train runs at 15 and its blip is visible.
                            ArmouredTrainTest.Train.ForwardSpeed = (15f);
                            Function.Call(Hash.SET_TRAIN_SPEED, ArmouredTrainTest.Train, 15f);
                            Function.Call(Hash.SET_TRAIN_CRUISE_SPEED, ArmouredTrainTest.Train, 15f);
                        }
                    }

                    if (ArmouredTrainTest.Train != null)
                    {
                        // Within 150 of the train, the text and music fire once and stage 3
                        // begins.
                        if (GetDistance_VDIST2(Game.Player.Character.Position, ArmouredTrainTest.Train.Position, "<", 150f))
                        {
                            TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "Take out the break Cylinders to stop the train.", 1);
                            Function.Call(Hash.PREPARE_MUSIC_EVENT, "TUNER_SUSPENSE");
                            Function.Call(Hash.TRIGGER_MUSIC_EVENT, "TUNER_SUSPENSE");

                            MissionStage = 3;
                        }
                    }
                }

                if (MissionStage == 3)
                {
                    // Stages 3 and 4 clear the wanted level and block police dispatch on every
                    // tick.
                    Game.Player.WantedLevel = 0;
                    Function.Call(Hash.SET_DISPATCH_COPS_FOR_PLAYER, Game.Player, false);
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.CanAttackPlayerInHeli = (true);
                    SmartAISettings.CanAttackPlayerInPlane = (true);
                    SmartAISettings.CanAttackPlayerInBoat = (true);
                    SmartAISettings.CanAttackPlayerInCar = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest.Train != null)
                        {
                            if (ArmouredTrainTest.Train.AttachedBlip != null)
                            {
                                ArmouredTrainTest.Train.AttachedBlip.Sprite = (BlipSprite)795;
                                ArmouredTrainTest.Train.AttachedBlip.Name = ("Merryweather Train");
                                ArmouredTrainTest.Train.AttachedBlip.Color = BlipColor.Red;
                                ArmouredTrainTest.Train.AttachedBlip.Alpha = 255;
                                // The train blip is moved to 20 behind the train's origin on every
                                // tick.
                                ArmouredTrainTest.Train.AttachedBlip.Position = (ArmouredTrainTest.Train.GetOffsetPosition(new Vector3(0, -20, 0)));
                            }
                        }

                        if (ArmouredTrainTest.DeliveryPoint != null)
                        {
                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                        }
                        if (ArmouredTrainTest.Radius != null)
                        {
                            ArmouredTrainTest.Radius.Alpha = 0;
                        }
                    }



                    // Each cylinder has a progress bar. It shows Health out of 1000 while above 0,
                    // or an empty bar out of 900 afterwards. The first tick a cylinder reaches 0,
                    // one MESA3 spawns 75 to 199 from the player, and the BrakeCyldrNDead flag
                    // limits this to one car per cylinder.
                    if (ArmouredTrainTest.BrakeCylinders[0].Health > 0)
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 1, ArmouredTrainTest.BrakeCylinders[0].Health, 1000, Color.White);
                    }
                    else
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 1, 0, 900, Color.White);
                        if (!BrakeCyldr1Dead)
                        {
                            BrakeCyldr1Dead = true;
                            Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                            SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        }
                    }
                    // A cylinder with 1 to 99 health still shows a bar but already counts as
                    // destroyed for the train's stop test.
                    if (ArmouredTrainTest.BrakeCylinders[1].Health > 0)
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 2, ArmouredTrainTest.BrakeCylinders[1].Health, 1000, Color.White);
                    }
                    else
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 2, 0, 900, Color.White);
                        if (!BrakeCyldr2Dead)
                        {
                            BrakeCyldr2Dead = true;
                            Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                            SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        }
                    }

                    if (ArmouredTrainTest.BrakeCylinders[2].Health > 0)
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 3, ArmouredTrainTest.BrakeCylinders[2].Health, 1000, Color.White);
                    }
                    else
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 3, 0, 900, Color.White);
                        if (!BrakeCyldr3Dead)
                        {
                            BrakeCyldr3Dead = true;
                            Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                            SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        }
                    }

                    if (ArmouredTrainTest.BrakeCylinders[3].Health > 0)
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 4, ArmouredTrainTest.BrakeCylinders[3].Health, 1000, Color.White);
                    }
                    else
                    {
                        DrawProgressBar_Advanced("BRAKE CYLINDER", 4, 0, 900, Color.White);
                        if (!BrakeCyldr4Dead)
                        {
                            BrakeCyldr4Dead = true;
                            Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                            SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        }
                    }

                    Screen.ShowSubtitle("destroy the train's ~r~brake cylinders", 2500);

                    // The train block's stop test (all four cylinders below 100), computed earlier
                    // this tick, moves on to looting before any container can be opened.
                    if (ArmouredTrainTest.TrainStopped)
                    {
                        // Entering stage 4 resets the ECU pickup flags and the ECUsGot count used
                        // by the robbery's -100 state.
                        GotECU_2 = false;
                        GotECU_1 = false;
                        TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "Were looking for two ECUs, chances are they wont be on the same fraight car, check each container.", 1);
                        ECUsGot = 0;
                        MissionStage = 4;
                    }
                }

                if (MissionStage == 4)
                {
                    Game.Player.WantedLevel = 0;
                    Function.Call(Hash.SET_DISPATCH_COPS_FOR_PLAYER, Game.Player, false);
                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.CanAttackPlayerInHeli = (true);
                    SmartAISettings.CanAttackPlayerInPlane = (true);
                    SmartAISettings.CanAttackPlayerInBoat = (true);
                    SmartAISettings.CanAttackPlayerInCar = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    // Stage 4 spawns a MESA3 every 90000 ms while fewer than three SmartAI cars
                    // have been spawned. If FinaleWave has already passed, the first car comes on
                    // the first tick.
                    if (!(Game.GameTime < FinaleWave))
                    {
                        FinaleWave = Game.GameTime + 90000;
                        if (SmartAISettings.SmartAI_SpawnedCars < 3)
                        {
                            Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 125, 250));
                            SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        }
                    }
                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest.DeliveryPoint != null)
                        {
                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                        }
                        if (ArmouredTrainTest.Radius != null)
                        {
                            ArmouredTrainTest.Radius.Alpha = 0;
                        }
                    }

                    // The list is built as GotECU_2 then GotECU_1, and DrawCollectionInfoBox
                    // receives it in that order.
                    var ECUList = new List<bool>();
                    ECUList.Add(GotECU_2);
                    ECUList.Add(GotECU_1);

                    // ECU1 gets a chevron within 5 and a pickup prompt within 2.5. Taking it hides
                    // the prop and spawns one pursuing car.
                    if(ECU1 != null)
                    {
                        if (ECU1 != null)
                        {
                            if (!GotECU_1)
                            {
                                if (GetDistance_VDIST2(Game.Player.Character.Position, ECU1.Position, "<", 5f))
                                {
                                    World.DrawMarker(MarkerType.ChevronUpx1, ECU1.GetOffsetPosition(new Vector3(0, 0, 0.75f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.LimeGreen, true, true, false, null, null, false);
                                }
                                if (GetDistance_VDIST2(Game.Player.Character.Position, ECU1.Position, "<", 2.5f))
                                {
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup ECU");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        GotECU_1 = (true);
                                        ECU1.Opacity = (0);
                                        Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                                        SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                                    }
                                }
                            }
                        }
                    }
                    

                    // ECU2 works the same way as ECU1, with its own GotECU_2 flag.
                    if(ECU2 != null)
                    {
                        if (ECU2 != null)
                        {
                            if (!GotECU_2)
                            {
                                if (GetDistance_VDIST2(Game.Player.Character.Position, ECU2.Position, "<", 5f))
                                {
                                    World.DrawMarker(MarkerType.ChevronUpx1, ECU2.GetOffsetPosition(new Vector3(0, 0, 0.75f)), Vector3.Zero, new Vector3(0f, 180f, 0f), new Vector3(0.65f, 0.65f, 0.65f), Color.LimeGreen, true, true, false, null, null, false);
                                }
                                if (GetDistance_VDIST2(Game.Player.Character.Position, ECU2.Position, "<", 2.5f))
                                {
                                    DisplayHelpTextThisFrame("Press ~INPUT_CONTEXT~ to Pickup ECU");
                                    if (Game.IsControlJustPressed(GTA.Control.Context))
                                    {
                                        GotECU_2 = (true);
                                        ECU2.Opacity = (0);
                                        Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                                        SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                                    }
                                }
                            }                          
                        }
                    }


                    DrawCollectionInfoBox("ECUs Collected :", new Vector2(0, -0.0075f), ECUList);

                    Screen.ShowSubtitle("search the ~y~train~w~ for the ~g~ECUs", 2500);

                    // With both ECUs taken, a message is sent and three cars spawn. FinaleCops is
                    // reset, the next wave is set 45000 ms away, the blips move to the garage, and
                    // a new KDJ car and driver replace any from before.
                    if (GotECU_1 && GotECU_2)
                    {
                        TextNotification("CHAR_SESSANTA", "SESSANTA", "Message from Sessanta", "You got em both? good, KDJ will be waiting for you in a Parking Garage in Litte Seoul.", 1);

                        FinaleCops = 0;
                        FinaleWave = Game.GameTime + 45000;
                        Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                        SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                        SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                        newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 75, 200));
                        SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");

                        if (missionBlip1 != null)
                        {
                            missionBlip1.Delete();
                        }
                        if (RadiusBlip1 != null)
                        {
                            RadiusBlip1.Delete();
                        }
                        missionBlip1 = World.CreateBlip(new Vector3(-275.02f, -768.53f, 32.94f));
                        missionBlip1.Color = BlipColor.Yellow;
                        missionBlip1.Name = "Reach Destination";
                        missionBlip1.IsShortRange = true;

                        RadiusBlip1 = World.CreateBlip(new Vector3(-275.02f, -768.53f, 32.94f), 100f);
                        RadiusBlip1.Color = BlipColor.Yellow;
                        RadiusBlip1.Name = "Reach Destination";
                        RadiusBlip1.IsShortRange = true;
                        RadiusBlip1.Alpha = 144;
                        MissionStage = 5;


                        if (KDJ != null)
                        {
                            KDJ.Delete();
                        }
                        if (KDJCar != null)
                        {
                            KDJCar.Delete();
                        }

                        KDJCar = World.CreateVehicle(RequestModel("GAUNTLET4"), new Vector3(-275.02f, -768.54f, 32.90f), 69.4f);
                        KDJCar.Mods.PrimaryColor = (VehicleColor)112;
                        KDJCar.Mods.SecondaryColor = (VehicleColor)112;
                        KDJCar.Mods.PearlescentColor = (VehicleColor)12;
                        KDJCar.Mods.RimColor = (VehicleColor)112;

                        // The driver is created at the origin and then placed in the driver seat.
                        // BlockPermanentEvents is set, and the relationship group is set by
                        // numeric value.
                        KDJ = World.CreatePed(RequestModel("ig_moodyman_02"), new Vector3(0, 0, 0), 0f);

                        KDJ.SetIntoVehicle(KDJCar, VehicleSeat.Driver);
                        KDJ.BlockPermanentEvents = true;
                        KDJ.RelationshipGroup = (RelationshipGroup)2;


                    }

                }

                // Stage 5: once FinaleWave has passed, staying within 100 of the train clears the
                // wanted level and schedules another wave. Leaving raises a 4-star wanted level
                // once, guarded by FinaleCops.
                if (MissionStage == 5)
                {
                    if (!(Game.GameTime < FinaleWave))
                    {
                        if (ArmouredTrainTest.Train != null)
                        {
                            if (GetDistance_VDIST2(Game.Player.Character.Position, ArmouredTrainTest.Train.Position, "<", 100f))
                            {
                                Game.Player.WantedLevel = 0;
                                FinaleWave = Game.GameTime + 90000;
                                if (SmartAISettings.SmartAI_SpawnedCars < 3)
                                {
                                    Vector3 newvec = Game.Player.Character.Position.Around((float)Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 125, 250));
                                    SpawnMerryweatherCar(new Vector3(newvec.X, newvec.Y, newvec.Z), 0f, "MESA3");
                                }
                            }
                            else
                            {
                                if (FinaleCops == 0)
                                {
                                    Function.Call(Hash.SET_DISPATCH_COPS_FOR_PLAYER, 0);
                                    Game.Player.WantedLevel = 4;
                                    FinaleCops = 1;
                                }
                            }
                        }
                    }


                    SmartAISettings.Radius = 140f;
                    SmartAISettings.HitRadius = 3.25f;
                    SmartAISettings.AllowInvestigate = (true);
                    SmartAISettings.InvestigateDist = 24f;
                    SmartAISettings.ShowCone = (false);
                    SmartAISettings.SeeingAngle = 75f;
                    SmartAISettings.RunPatrolRoute = (false);
                    SmartAISettings.ArrestInsteadOfShoot = (false);
                    SmartAISettings.CanAttackPlayerInHeli = (true);
                    SmartAISettings.CanAttackPlayerInPlane = (true);
                    SmartAISettings.CanAttackPlayerInBoat = (true);
                    SmartAISettings.CanAttackPlayerInCar = (true);
                    RunSmartAIFuncs(MerryWeatherGuards, SmartAISettings);

                    if (ArmouredTrainTest != null)
                    {
                        if (ArmouredTrainTest.DeliveryPoint != null)
                        {
                            ArmouredTrainTest.DeliveryPoint.Alpha = 0;
                        }
                        if (ArmouredTrainTest.Radius != null)
                        {
                            ArmouredTrainTest.Radius.Alpha = 0;
                        }
                    }

                    if (Game.Player.WantedLevel == 0)
                    {
                        Screen.ShowSubtitle("Deliver the ~g~ECUs~w~ to the ~y~KDJ", 2500);
                    }
                    else
                    {
                        Screen.ShowSubtitle("Lose the ~r~Cops", 2500);
                    }



                    // Delivery: within 15 of the car with no wanted level, the player's position
                    // is saved, KDJ is handed to the end cutscene and the cutscene starts at a
                    // fixed garage spot. Stage 6 follows.
                    if (KDJCar != null)
                    {
                        if (GetDistance_VDIST2(Game.Player.Character.Position, KDJCar.Position, "<", 15f))
                        {

                            if (Game.Player.WantedLevel == 0)
                            {
                                OldPos = Game.Player.Character.Position;
                                EndCutscenePed2 = KDJ;
                                StartCutscene_End("tunf_drp_bag", null, null, null, true, new Vector3(-283.24f, -765.34f, 32.96f));
                                MissionStage = 6;
                            }
                        }
                    }
                }

                if (MissionStage == 6)
                {

                    // Stage 6 repeats the cutscene handling for the finale, since the earlier
                    // block skips Mission_3.
                    if (ReadyCutscene)
                    {
                        if (Function.Call<bool>(Hash.IS_CUTSCENE_PLAYING))
                        {
                            PlayingCutscene = true;
                        }
                    }
                    if (PlayingCutscene)
                    {
                        if (CutscenePed1 != null)
                        {
                            CutscenePed1.IsVisible = false;
                        }

                        if (CutscenePed2 != null)
                        {
                            CutscenePed2.IsVisible = false;
                        }

                        // Peds of either sessanta model within 20 are made transparent during the
                        // cutscene.
                        Ped[] nearbyPeds = World.GetNearbyPeds(Game.Player.Character.Position, 20f);

                        foreach (Ped ped in nearbyPeds)
                        {
                            if (ped.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "ig_sessanta") || ped.Model.Hash == Function.Call<int>(Hash.GET_HASH_KEY, "csb_sessanta"))
                            {
                                ped.Opacity = (0);
                            }
                        }


                        // The cutscene is cut off after 8800 ms of cutscene time. Both this cut
                        // and a natural end stop and remove the cutscene, return the player to
                        // OldPos and move to stage 7. Whichever comes first wins, because
                        // PlayingCutscene is then false.
                        if (Function.Call<int>(Hash.GET_CUTSCENE_TIME) > 8800)
                        {
                            if (PlayingCutscene)
                            {
                                Function.Call(Hash.STOP_CUTSCENE_IMMEDIATELY);
                                Function.Call(Hash.REMOVE_CUTSCENE);
                                PlayingCutscene = false;
                                foreach (var ent in CutsceneModifiedEntities)
                                {
                                    ent.Opacity = 255;
                                }
                                MissionStage = 7;
                                Game.Player.Character.Position = OldPos;
                            }
                        }

                        GetPedOutfitCutscene("MP_1", Game.Player.Character);

                        if (!Function.Call<bool>(Hash.IS_CUTSCENE_PLAYING))
                        {
                            if (PlayingCutscene)
                            {
                                Function.Call(Hash.STOP_CUTSCENE_IMMEDIATELY);
                                Function.Call(Hash.REMOVE_CUTSCENE);
                                PlayingCutscene = false;

                                MissionStage = 7;
                                Game.Player.Character.Position = OldPos;
                            }
                        }
                    }
                }

                // Stage 7 pays Mission3_Pay and sets HeistStage back to 1, so the heist can be
                // replayed from the first mission.
                if (MissionStage == 7)
                {
                    MissionStage = (-100);
                    LANNOVIKModHelperNew.HeistGlobals.HeistMedal = ("PLATINUM");
                    LANNOVIKModHelperNew.HeistGlobals.HeistName = ("The ECU Job: The Robbery");
                    LANNOVIKModHelperNew.HeistGlobals.HeistTake = (Mission3_Pay);
                    LANNOVIKModHelperNew.HeistGlobals.HeistPassedScreen = (1);
                    LANNOVIKModHelperNew.HeistGlobals.ShowHeistPassed = (true);

                    HeistStage = (1);
                    Config.SetValue("MissionStage", "HeistStage", HeistStage);
                    Config.Save();
                    InAutoshop = false;

                    Game.Player.Money += Mission3_Pay;
                }

            }


        }






    }






}
