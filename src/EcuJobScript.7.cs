/*
 * Holds shared helpers for the EcuJobScript class: spawning a crewed hostile boat, tearing down a
 * mission's entities, requesting an IPL, scaling enemy stats by Mod_Difficulty, turning a rotation
 * into a direction and cancelling music events. SpawnMerryweatherBoat adds to the shared
 * MerryweatherVehicles and MerryWeatherGuards lists and bumps
 * SmartAISettings.SmartAI_SpawnedBoats, and CleanUpMission later deletes everything in those
 * lists, clears them and resets the counters to zero. Each spawned crew member is tuned through
 * SetPedStatsFromDiff, which reads Mod_Difficulty through GetPercentageModDiff. CleanUpMission
 * cancels music through StopAllMusicEvents before its per-mission branch runs.
 */
using GTA;
using GTA.Math;
using GTA.Native;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace GTAO_TheECUJob
{

    public partial class EcuJobScript : Script
    {

        #region Common Methods
        /// <summary>
        /// Creates a boat at a water spawn point near Pos, fills it with armed hostile crew and
        /// returns it. Crew seats run from -1 up to PassengerCapacity - 1, so a capacity of 3 gives
        /// seats -1, 0, 1 and 2, which is four peds. When SpawnDriverOnly is true, only seat -1 is
        /// filled.
        /// </summary>
        public Vehicle SpawnMerryweatherBoat(Vector3 Pos, float H, string Model, bool SpawnDriverOnly)
        {
            // CleanUpMission resets this counter to zero.
            SmartAISettings.SmartAI_SpawnedBoats++;
            List<Ped> GN = new List<Ped>();
            // The requested position is replaced by the result of GenerateSpawnPos for a water
            // node, and both the boat and its crew are created there.
            Pos = GenerateSpawnPos(Pos, Nodetype.Water, false);
            Vehicle MerryweatherVeh = World.CreateVehicle(RequestModel(Model), Pos, H);
            MerryweatherVehicles.Add(MerryweatherVeh);
            // PassengerCapacity leaves out the driver, which is why the loop starts one below
            // zero.
            int SeatPerArray = MerryweatherVeh.PassengerCapacity;

            if (SpawnDriverOnly == true)
            {
                SeatPerArray = 0;
            }

            // Seat -1 is the driver seat in the VehicleSeat enum. Because the loop always runs at
            // least once, GN always holds the driver at index 0.
            for (int i = -1; i < SeatPerArray; i++)
            {
                Ped AquaMamber = World.CreatePed(RequestModel(PedHash.Blackops01SMY), Pos, H);
                GN.Add(AquaMamber);
                AquaMamber.SetIntoVehicle(MerryweatherVeh, (VehicleSeat)i);
                // Wrapping each ped in SmartAI with OwnedVehicle set and adding it to
                // MerryWeatherGuards lets CleanUpMission delete both the ped and the boat later.
                // HasSeenPlayer starts as true, so the crew begins already aware of the player.
                SmartAI MN = new SmartAI(AquaMamber);
                MN.OwnedVehicle = MerryweatherVeh;
                MN.HasSeenPlayer = true;
                MerryWeatherGuards.Add(MN);

                AquaMamber.Task.FightAgainst(Game.Player.Character);
                AquaMamber.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                // This runs after SetIntoVehicle, so CurrentVehicle is already the boat and the
                // boat accuracy branch applies (16 scaled by difficulty) rather than the on-foot
                // value.
                SetPedStatsFromDiff(AquaMamber);
                // The hash of the group name converts implicitly to a RelationshipGroup and is
                // then assigned to the ped by hash.
                RelationshipGroup HateGP = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, AquaMamber, HateGP);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, AquaMamber, 0, 0);
                // Blocking non-temporary events stops ambient reactions from overriding the combat
                // tasks given above.
                Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, AquaMamber, 1);
            }



            // The blip is short range, so it only shows on the radar when the boat is nearby.
            MerryweatherVeh.AddBlip();
            MerryweatherVeh.AttachedBlip.Sprite = (BlipSprite)755;
            MerryweatherVeh.AttachedBlip.Color = BlipColor.Red;
            MerryweatherVeh.AttachedBlip.Name = "Enemy Boat";
            MerryweatherVeh.AttachedBlip.IsShortRange = true;

            // GN[0] is the driver, who also gets an explicit TASK_COMBAT_PED against the player on
            // top of the FightAgainst task.
            if (GN[0] != null)
            {
                Function.Call(Hash.TASK_COMBAT_PED, GN[0], Game.Player.Character, 0, 16);
            }








            return MerryweatherVeh;

        }

        #endregion


        #region MISSION CLEANUPS 
        /// <summary>
        /// Deletes the spawned entities for the mission index passed in (0 to 3) and resets the
        /// shared spawn state. Every branch deletes the guards and their owned vehicles, loose peds
        /// and vehicles, clears those three lists, zeroes the four SmartAISettings spawn counters
        /// and clears ListActive before deleting its mission-specific objects. Any other index only
        /// runs the three calls before the branches.
        /// </summary>
        public void CleanUpMission(int Mission)
        {

            Function.Call((Hash)0x07E5B515DB0636FC, 0, 0, 3000, 1, 0);
            Function.Call((Hash)0x1454F2448DE30163, 0);
            // Music is cancelled for every mission index, before any branch is chosen.
            StopAllMusicEvents();

            if (Mission == 0)
            {
                // A guard's owned vehicle is deleted together with its ped. The lists are cleared
                // right after their loops, so the next spawns start with empty lists.
                foreach (SmartAI NPC in MerryWeatherGuards)
                {
                    if (NPC.Ped != null)
                        NPC.Ped.Delete();
                    if (NPC.OwnedVehicle != null)
                        NPC.OwnedVehicle.Delete();
                }
                MerryWeatherGuards.Clear();
                foreach (Ped PED in MerryweatherPeds)
                {
                    if (PED != null)
                        PED.Delete();

                }
                MerryweatherPeds.Clear();

                foreach (Vehicle V in MerryweatherVehicles)
                {
                    if (V != null)
                        V.Delete();
                }
                MerryweatherVehicles.Clear();
                // Zeroing these counters matches the increments made in spawn methods such as
                // SpawnMerryweatherBoat.
                SmartAISettings.SmartAI_SpawnedHelis = 0;
                SmartAISettings.SmartAI_SpawnedCars = 0;
                SmartAISettings.SmartAI_SpawnedPlanes = 0;
                SmartAISettings.SmartAI_SpawnedBoats = 0;
                ListActive = "";


                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();
                // Only mission 0 deletes SessantaCar here.
                if (SessantaCar != null) SessantaCar.Delete();



                Mission_0_Objects.DeleteEntites();


            }

            if (Mission == 1)
            {
                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();
                foreach (SmartAI NPC in MerryWeatherGuards)
                {
                    if (NPC.Ped != null)
                        NPC.Ped.Delete();
                    if (NPC.OwnedVehicle != null)
                        NPC.OwnedVehicle.Delete();
                }
                MerryWeatherGuards.Clear();
                foreach (Ped PED in MerryweatherPeds)
                {
                    if (PED != null)
                        PED.Delete();

                }
                MerryweatherPeds.Clear();

                foreach (Vehicle V in MerryweatherVehicles)
                {
                    if (V != null)
                        V.Delete();
                }
                MerryweatherVehicles.Clear();

                // AreaBlip is removed only in the mission 1 branch.
                if (AreaBlip != null) AreaBlip.Delete();
                SmartAISettings.SmartAI_SpawnedHelis = 0;
                SmartAISettings.SmartAI_SpawnedCars = 0;
                SmartAISettings.SmartAI_SpawnedPlanes = 0;
                SmartAISettings.SmartAI_SpawnedBoats = 0;
                ListActive = "";

                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();

                // Mission 1 also deletes the clipboard and bag option object sets besides its main
                // set.
                Mission_1_Objects.DeleteEntites();
                Mission_1_Objects_ClipboardOptions.DeleteEntites();
                Mission_1_Objects_BagOptions.DeleteEntites();
            }
            if (Mission == 2)
            {
                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();
                foreach (SmartAI NPC in MerryWeatherGuards)
                {
                    if (NPC.Ped != null)
                        NPC.Ped.Delete();
                    if (NPC.OwnedVehicle != null)
                        NPC.OwnedVehicle.Delete();
                }
                MerryWeatherGuards.Clear();
                foreach (Ped PED in MerryweatherPeds)
                {
                    if (PED != null)
                        PED.Delete();

                }
                MerryweatherPeds.Clear();

                foreach (Vehicle V in MerryweatherVehicles)
                {
                    if (V != null)
                        V.Delete();
                }
                MerryweatherVehicles.Clear();
                SmartAISettings.SmartAI_SpawnedHelis = 0;
                SmartAISettings.SmartAI_SpawnedCars = 0;
                SmartAISettings.SmartAI_SpawnedPlanes = 0;
                SmartAISettings.SmartAI_SpawnedBoats = 0;
                ListActive = "";

                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();

                Mission_2_Objects.DeleteEntites();


            }





            if (Mission == 3)
            {
                // Mission 3 removes KDJ, KDJCar and BackupHeli and clears both ECU flags, so a
                // later run starts with neither ECU collected.
                if (KDJ != null) KDJ.Delete();
                if (KDJCar != null) KDJCar.Delete();

                GotECU_2 = false;
                GotECU_1 = false;
                if (BackupHeli != null) { BackupHeli.Delete(); }
                foreach (SmartAI NPC in MerryWeatherGuards)
                {
                    if (NPC.Ped != null)
                        NPC.Ped.Delete();
                    if (NPC.OwnedVehicle != null)
                        NPC.OwnedVehicle.Delete();
                }
                MerryWeatherGuards.Clear();
                foreach (Ped PED in MerryweatherPeds)
                {
                    if (PED != null)
                        PED.Delete();

                }
                MerryweatherPeds.Clear();

                foreach (Vehicle V in MerryweatherVehicles)
                {
                    if (V != null)
                        V.Delete();
                }
                MerryweatherVehicles.Clear();
                SmartAISettings.SmartAI_SpawnedHelis = 0;
                SmartAISettings.SmartAI_SpawnedCars = 0;
                SmartAISettings.SmartAI_SpawnedPlanes = 0;
                SmartAISettings.SmartAI_SpawnedBoats = 0;
                ListActive = "";

                if (missionBlip1 != null) missionBlip1.Delete();
                if (RadiusBlip1 != null) RadiusBlip1.Delete();

                // The armoured train is torn down in this order: train cars, attacking peds,
                // secondary props, turrets, brake cylinders, the train and its pilot, then each
                // carriage's containers.
                if (ArmouredTrainTest != null)
                {
                    if (ArmouredTrainTest.TrainCars.Count > 0)
                    {
                        foreach (Vehicle CAR in ArmouredTrainTest.TrainCars)
                        {
                            if (CAR != null) CAR.Delete();
                        }
                    }

                    if (ArmouredTrainTest.AttackingPeds.Count > 0)
                    {
                        foreach (Ped PED in ArmouredTrainTest.AttackingPeds)
                        {
                            if (PED != null) PED.Delete();
                        }

                    }

                    if (ArmouredTrainTest.SecondaryProps.Count > 0)
                    {
                        foreach (Prop PR in ArmouredTrainTest.SecondaryProps)
                        {
                            if (PR != null) PR.Delete();
                        }
                    }
                    if (ArmouredTrainTest.Turrets.Count > 0)
                    {
                        foreach (Vehicle T in ArmouredTrainTest.Turrets)
                        {
                            if (T != null) T.Delete();
                        }
                    }
                    if (ArmouredTrainTest.BrakeCylinders.Count > 0)
                    {
                        foreach (Prop BC in ArmouredTrainTest.BrakeCylinders)
                        {
                            if (BC != null) BC.Delete();
                        }

                    }
                    if (ArmouredTrainTest.Train != null) ArmouredTrainTest.Train.Delete();
                    if (ArmouredTrainTest.TrainPilot != null) ArmouredTrainTest.TrainPilot.Delete();
                    // A carriage can hold up to two robbable containers, and each one is checked
                    // for null before its interior objects and parts are deleted.
                    foreach (ArmouredTrainCarrage AC in ArmouredTrainTest.TrainArmouredCarrages)
                    {
                        if (AC.RobbableContainer1 != null)
                        {


                            foreach (ObjectPlacementMap DEC in AC.RobbableContainer1.InteriorObjects)
                            {
                                if (DEC.Entity != null) DEC.Entity.Delete();
                            }




                            if (AC.RobbableContainer1.FakeContainer != null) AC.RobbableContainer1.FakeContainer.Delete();
                            if (AC.RobbableContainer1.TrainCar != null) AC.RobbableContainer1.TrainCar.Delete();



                            if (AC.RobbableContainer1.Lock != null) AC.RobbableContainer1.Lock.Delete();
                            if (AC.RobbableContainer1.Table != null) AC.RobbableContainer1.Table.Delete();
                            if (AC.RobbableContainer1.Passenger != null) AC.RobbableContainer1.Passenger.Delete();
                            if (AC.RobbableContainer1.Driver != null) AC.RobbableContainer1.Driver.Delete();
                            if (AC.RobbableContainer1.Saw != null) AC.RobbableContainer1.Saw.Delete();
                            if (AC.RobbableContainer1.Bag != null) AC.RobbableContainer1.Bag.Delete();
                        }
                        if (AC.RobbableContainer2 != null)
                        {



                            foreach (ObjectPlacementMap DEC in AC.RobbableContainer2.InteriorObjects)
                            {
                                if (DEC.Entity != null) DEC.Entity.Delete();
                            }




                            if (AC.RobbableContainer2.FakeContainer != null) AC.RobbableContainer2.FakeContainer.Delete();
                            if (AC.RobbableContainer2.TrainCar != null) AC.RobbableContainer2.TrainCar.Delete();
                            if (AC.RobbableContainer2.Lock != null) AC.RobbableContainer2.Lock.Delete();
                            if (AC.RobbableContainer2.Table != null) AC.RobbableContainer2.Table.Delete();
                            if (AC.RobbableContainer2.Passenger != null) AC.RobbableContainer2.Passenger.Delete();
                            if (AC.RobbableContainer2.Driver != null) AC.RobbableContainer2.Driver.Delete();
                            if (AC.RobbableContainer2.Saw != null) AC.RobbableContainer2.Saw.Delete();
                            if (AC.RobbableContainer2.Bag != null) AC.RobbableContainer2.Bag.Delete();


                        }











                    }
                    // The train blip is removed before the reference is dropped. Setting
                    // ArmouredTrainTest to null makes any later cleanup skip this whole block.
                    ArmouredTrainTest.DeleteBlip();
                    ArmouredTrainTest = null;






                }








            }



        }
        #endregion
        #region IPL SYSTEM
        /// <summary>
        /// Requests an IPL by name through the REQUEST_IPL native. If the call throws, the
        /// exception is caught and shown as a red subtitle containing the IPL name for 2500 ms, so
        /// the caller never sees it.
        /// </summary>
        public void LOADIPL(string IPL)
        {
            try
            {
                Function.Call(Hash.REQUEST_IPL, IPL);
            }
            catch
            {
                GTA.UI.Screen.ShowSubtitle("~r~IPL CAll OUSIDE MAIN LOOP~w~{" + IPL + "}", 2500);
            }
        }
        #endregion

        #region DIFFICULTY SYSTEM
        /// <summary>
        /// Returns Mod_Difficulty as a fraction of 100, for example 60 gives 0.6. The cast to float
        /// before dividing keeps a value like 37 from turning into 0.
        /// </summary>
        public float GetPercentageModDiff()
        {
            return ((float)(Mod_Difficulty) / 100);
        }
        /// <summary>
        /// Scales one ped's accuracy, combat ability, firing pattern, health, armour and ragdoll
        /// behaviour by Mod_Difficulty. The thresholds add up in order, so a later matching block
        /// overrides an earlier one. At 60, for example, an on-foot ped gets accuracy 18, combat
        /// ability 1, BurstFireRifle, health 180 and armour 120, cannot be ragdolled by player
        /// impact, but can still ragdoll otherwise and take critical hits.
        /// </summary>
        public void SetPedStatsFromDiff(Ped Ped)
        {

            Ped.CanWrithe = false;
            // On foot the base accuracy is 30. In a vehicle it is 16 for a boat, 20 for a
            // helicopter and 30 for a car. A vehicle that matches none of these keeps the ped's
            // existing accuracy.
            if (Ped.CurrentVehicle == null)
            {
                Ped.Accuracy = (int)(30 * GetPercentageModDiff());
            }
            else
            {
                if (Ped.CurrentVehicle.Model.IsBoat == true)
                {
                    Ped.Accuracy = (int)(16 * GetPercentageModDiff());
                }
                if (Ped.CurrentVehicle.Model.IsHelicopter == true)
                {
                    Ped.Accuracy = (int)(20 * GetPercentageModDiff());
                }
                if (Ped.CurrentVehicle.Model.IsCar == true)
                {
                    Ped.Accuracy = (int)(30 * GetPercentageModDiff());
                }
            }




            // Below 10 and from 10 upward are the two starting cases. Each higher threshold then
            // replaces the combat ability and firing pattern, so only the highest one reached
            // takes effect, for example FullAuto from 90 upward.
            if (Mod_Difficulty < 10)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 0);
                Ped.FiringPattern = FiringPattern.SingleShot;

            }

            if (Mod_Difficulty >= 10)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 0);
                Ped.FiringPattern = FiringPattern.BurstFireMicro;


            }
            if (Mod_Difficulty >= 25)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 1);
                Ped.FiringPattern = FiringPattern.BurstFireSMG;


            }
            if (Mod_Difficulty >= 50)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 1);
                Ped.FiringPattern = FiringPattern.BurstFireRifle;


            }
            if (Mod_Difficulty >= 75)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 2);
                Ped.FiringPattern = FiringPattern.BurstFire;


            }
            if (Mod_Difficulty >= 90)
            {
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Ped, 2);
                Ped.FiringPattern = FiringPattern.FullAuto;


            }

            // Health scales from a base of 300, so difficulty 100 gives 300. Armour is only set
            // from 50 upward and scales from 200.
            Ped.Health = (int)(300 * GetPercentageModDiff());
            if (Mod_Difficulty >= 50)
            {
                Ped.Armor = (int)(200 * GetPercentageModDiff());
            }
            if (Mod_Difficulty >= 25)
            {
                Function.Call(Hash.SET_PED_CONFIG_FLAG, Ped, 107, true);
                Function.Call(Hash.SET_PED_CAN_RAGDOLL_FROM_PLAYER_IMPACT, Ped, false);
            }
            // From 75 upward the ped cannot ragdoll at all. From 90 upward it also takes no
            // critical hits.
            if (Mod_Difficulty >= 75)
            {
                Ped.CanRagdoll = false;
            }
            if (Mod_Difficulty >= 90)
            {
                Ped.CanSufferCriticalHits = false;
            }


        }




        #endregion




        /// <summary>
        /// Converts a rotation in degrees (X as pitch, Z as heading) into a unit direction vector;
        /// the Y component is ignored. The result is x = -sin(Z)·|cos(X)|, y = cos(Z)·|cos(X)| and
        /// z = sin(X). For example, rotation (0, 0, 90) gives about (-1, 0, 0), and its length is
        /// always 1.
        /// </summary>
        public Vector3 RotationToDirection(Vector3 rotation)
        {
            // The factor 0.017453292 is pi/180, which converts each degree component to radians.
            Vector3 loc4 = new Vector3(0.017453292f * rotation.X, 0.017453292f * rotation.Y, 0.017453292f * rotation.Z);

            Vector3 loc6 = new Vector3(
                (float)(-System.Math.Sin(loc4.Z) * System.Math.Abs(System.Math.Cos(loc4.X))),
                (float)(System.Math.Cos(loc4.Z) * System.Math.Abs(System.Math.Cos(loc4.X))),
                (float)(System.Math.Sin(loc4.X)));
            return loc6;
        }
        /// <summary>
        /// Cancels each of the ten named music events one at a time. CleanUpMission calls this for
        /// every mission index so no event keeps playing after teardown.
        /// </summary>
        public void StopAllMusicEvents()
        {

            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_AP_MIX1_MUSIC");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_AP_MIX2_MUSIC");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_AP_MIX3_MUSIC");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_AP_SILENCE_MUSIC");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_DELIVERING");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_GUNFIGHT");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_SUSPENSE");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_VEHICLE_ACTION");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_IDLE");//CANCEL_MUSIC_EVENT
            Function.Call((Hash)0x5B17A90291133DA5, "TUNER_SILENT");//CANCEL_MUSIC_EVENT
        }
    }


}
