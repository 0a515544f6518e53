/*
 * Draws a bottom-right HUD box with a caption and up to eight ring markers, and spawns crewed
 * hostile vehicles next to road nodes or at given points. DrawCollectionInfoBox draws a dark
 * background and text through drawText, then one ring per flag in Items: white when false, green
 * when true. Each ring helper draws only once the "timerbars" texture dictionary has loaded, so
 * the box must be drawn every frame. GenerateSpawnPos moves a point onto a vehicle node. The spawn
 * methods use it for cars and fill seats with peds, adding every vehicle and ped to the shared
 * tracking lists.
 */
using GTA;
using GTA;
using GTA.Math;
using GTA.Native;
using LemonUI;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        /// <summary>
        /// Draws one outline ring at base x 0.93 and y 0.97, moved by Offset. The eight ring
        /// helpers differ only in base x, spaced 0.01 apart from 0.87 (ball8) to 0.94
        /// (DrawRingSlot1), each 0.01 wide and 0.02 high.
        /// </summary>
        private void ball2(Color colorfr, Vector2 Offset)
        {
            float posx = 0.93f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            // Draws only when the dictionary is already resident; on a frame where it is not, the
            // ring is skipped and a load is requested, so it appears on a later call.
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                // Only R, G and B are taken from the colour; its alpha is ignored and the ring is
                // always drawn at alpha 180.
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else
            {
                // Requests the dictionary and returns without drawing; calling this every frame
                // until it loads is what makes the ring show up.
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Rightmost ring slot, base x 0.94; DrawCollectionInfoBox uses it for the eighth flag,
        /// Items[7].
        /// </summary>
        private void DrawRingSlot1(Color colorfr, Vector2 Offset)
        {
            float posx = 0.94f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Ring slot at base x 0.92, used for the sixth flag, Items[5].
        /// </summary>
        private void ball3(Color colorfr, Vector2 Offset)
        {
            float posx = 0.92f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Ring slot at base x 0.91, used for the fifth flag, Items[4].
        /// </summary>
        private void ball4(Color colorfr, Vector2 Offset)
        {
            float posx = 0.91f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Ring slot at base x 0.90, used for the fourth flag, Items[3].
        /// </summary>
        private void ball5(Color colorfr, Vector2 Offset)
        {


            float posx = 0.90f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);

            }
            else
            {

                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Ring slot at base x 0.89, used for the third flag, Items[2].
        /// </summary>
        private void ball6(Color colorfr, Vector2 Offset)
        {
            float posx = 0.89f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Ring slot at base x 0.88, used for the second flag, Items[1].
        /// </summary>
        private void ball7(Color colorfr, Vector2 Offset)
        {
            float posx = 0.88f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else 
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }

        /// <summary>
        /// Leftmost ring slot, base x 0.87, used for the first flag, Items[0].
        /// </summary>
        private void ball8(Color colorfr, Vector2 Offset)
        {
            float posx = 0.87f + Offset.X;
            float posy = 0.97f + Offset.Y;
            Vector3 spritemin = Function.Call<Vector3>(Hash.GET_TEXTURE_RESOLUTION, "timerbars", "circle_checkpoints_outline");
            float width = 0.01f;
            float height = 0.02f;
            float rotx = 0;
            Color color = colorfr;
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, "timerbars"))
            {
                Function.Call(Hash.DRAW_SPRITE, "timerbars", "circle_checkpoints_outline", posx, posy, width, height, rotx, color.R, color.G, color.B, 180);
                
            }
            else 
            {
                Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, "timerbars", false);
            }
        }
        /// <summary>
        /// Draws a single line of text for the current frame, with the given colour, scale and
        /// font. The x position goes through GetRatio, while y is used as given.
        /// </summary>
        public static void drawText(string text, float x, float y, float scale, int r, int g, int b, int a, int Font)
        {
            // Clamps alpha to 0..255, so 300 becomes 255 and -5 becomes 0; r, g and b are passed
            // on unclamped.
            if (a < 0) { a = 0; }
            if (a > 255) { a = 255; }
            screenaspectratio = Function.Call<float>(Hash._GET_ASPECT_RATIO, true);
            // The text is built as one "STRING" entry with the caller's text as its only
            // component. The style calls that follow must come before DRAW_TEXT, because DRAW_TEXT
            // is what uses them.
            Function.Call(Hash.SET_TEXT_ENTRY, new InputArgument[] { "STRING" });
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, new InputArgument[] { text.ToString() });
            Function.Call(Hash.SET_TEXT_COLOUR, new InputArgument[] { r, g, b, a });
            // Only the second value carries the text size; the first is fixed at 0.
            Function.Call(Hash.SET_TEXT_SCALE, new InputArgument[] { 0.0f, scale });
            // Wrap bounds span the whole screen width, 0 to 1.
            Function.Call(Hash.SET_TEXT_WRAP, new InputArgument[] { 0.0f, 1.0f });
            Function.Call(Hash.SET_TEXT_FONT, new InputArgument[] { Font });
            Function.Call(Hash.DRAW_TEXT, new InputArgument[] { GetRatio(x), y, 0.1 });
        }
        /// <summary>
        /// Draws the collection box for one frame: background, caption, then one ring per entry in
        /// Items. An empty list shows only the background and caption, and entries past the eighth
        /// are ignored.
        /// </summary>
        public void DrawCollectionInfoBox(string Text, Vector2 TextOffset, List<bool> Items)
        {
            // Background sprite centred at 0.89, 0.97, sized 0.21 by 0.04, with alpha 130.
            drawSprite2("timerbars", "all_black_bg", 0.89f, 0.97f, 0.21f, 0.04f, 255, 255, 255, 130);
            drawSprite2("timerbars", "all_black_bg", 0.89f, 0.97f, 0.21f, 0.04f, 255, 255, 255, 130);
            drawSprite2("timerbars", "all_black_bg", 0.89f, 0.97f, 0.21f, 0.04f, 255, 255, 255, 130);
            // Caption starts at x 1.275 plus TextOffset.X before drawText passes x through
            // GetRatio, and at y 0.961 plus TextOffset.Y.
            drawText(Text, 1.275f + TextOffset.X, 0.961f + TextOffset.Y, 0.45f, 255, 255, 255, 255, 0);

            // Items fill from left to right: Items[0] uses ball8 at 0.87 + 0.04 = 0.91, and
            // Items[7] uses DrawRingSlot1 at 0.94 + 0.04 = 0.98. Each ring is drawn only if the
            // list is long enough to hold its index.
            if (Items.Count >= 1)
            {
                if (Items[0] == false)
                {
                    ball8(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball8(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 2)
            {
                if (Items[1] == false)
                {
                    ball7(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball7(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 3)
            {
                if (Items[2] == false)
                {
                    ball6(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball6(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 4)
            {
                if (Items[3] == false)
                {
                    ball5(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball5(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 5)
            {
                if (Items[4] == false)
                {
                    ball4(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball4(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 6)
            {
                if (Items[5] == false)
                {
                    ball3(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball3(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 7)
            {
                if (Items[6] == false)
                {
                    ball2(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    ball2(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

            if (Items.Count >= 8)
            {
                if (Items[7] == false)
                {
                    DrawRingSlot1(System.Drawing.Color.White, new Vector2(0.04f, 0.00f));
                }
                else
                {
                    DrawRingSlot1(System.Drawing.Color.Green, new Vector2(0.04f, 0.00f));
                }
            }

        }
        /// <summary>
        /// Returns the position of a vehicle node near desiredPos, picked by roadtype, and
        /// optionally moved onto the nearest sidewalk.
        /// </summary>
        public static Vector3 GenerateSpawnPos(Vector3 desiredPos, Nodetype roadtype, bool sidewalk)
        {

            Vector3 position = Vector3.Zero;

            bool offroad = false;
            OutputArgument heading = new OutputArgument();
            int nodeid = 1;
            int roadtypeid = 0;

            // Node type codes: AnyRoad and Offroad use 1, Road uses 0 and Water uses 3. Any other
            // Nodetype value keeps the default 0.
            if(roadtype == Nodetype.AnyRoad)
            {
                roadtypeid = 1;
            }

            if(roadtype == Nodetype.Road)
            {
                roadtypeid = 0;
            }

            if (roadtype == Nodetype.Offroad)
            {
                roadtypeid = 1;
                offroad = true;
            }

            if (roadtype == Nodetype.Water)
            {
                roadtypeid = 3;
            }

            // nodeid 1 asks for the closest matching node to desiredPos; the two 300f values are
            // passed to the native unchanged.
            int RoadID = Function.Call<int>(Hash.GET_NTH_CLOSEST_VEHICLE_NODE_ID, desiredPos.X, desiredPos.Y, desiredPos.Z, nodeid, roadtypeid, 300f, 300f);
            if (offroad)
            {
                // For Offroad, steps outward to the 2nd, 3rd and later closest nodes until one
                // reports switched off. It stops at nodeid 500, in which case the 500th node is
                // used even if it is still switched on.
                while(!Function.Call<bool>(Hash.GET_IS_VEHICLE_NODE_ID_SWITCHED_OFF, RoadID) && nodeid < 500)
                {
                    nodeid += 1;
                    RoadID = Function.Call<int>(Hash.GET_NTH_CLOSEST_VEHICLE_NODE_ID, desiredPos.X, desiredPos.Y, desiredPos.Z, nodeid, roadtypeid, 300f, 300f);
                }
            }

            // The node's position is written into the OutputArgument named heading, and the next
            // line reads it back as a Vector3.
            Function.Call(Hash.GET_VEHICLE_NODE_POSITION, RoadID, heading);
            position = heading.GetResult<Vector3>();
            // Only when sidewalk is true is the node position replaced by the next sidewalk
            // position found from it.
            if (sidewalk) position = World.GetNextPositionOnSidewalk(position);

            return position;
        }


        /// <summary>
        /// Spawns a hostile ground vehicle at the road node nearest Pos and fills its seats with
        /// armed peds. Each ped gets a SmartAI entry that owns the vehicle and is marked as having
        /// seen the player. The vehicle, peds and AI entries are added to the shared lists, and the
        /// spawned-car counter goes up by one.
        /// </summary>
        public Vehicle SpawnMerryweatherCar(Vector3 Pos, float H, string Model, bool SpawnDriverOnly = false)
        {
            SmartAISettings.SmartAI_SpawnedCars += 1;
            List<Ped> PedList = new List<Ped>();

            // Snaps the requested point to a nearby road node so the car is not placed off the
            // road network; H is still used as given.
            Pos = GenerateSpawnPos(Pos, Nodetype.AnyRoad, false);

            Vehicle Veh = World.CreateVehicle(RequestModel(Model), Pos, H);
            MerryweatherVehicles.Add(Veh);
            int passengers = Veh.PassengerCapacity;
            if (SpawnDriverOnly) { passengers = 0; }
            // Seats start at -1, the driver seat, so the loop always creates at least one ped.
            // With a passenger capacity of 3 it fills seats -1, 0, 1 and 2, making four peds;
            // SpawnDriverOnly sets passengers to 0, so only the driver is created.
            for (int Seats = -1; Seats < passengers; Seats++)
            {
                // Each ped is created at the vehicle position and then placed straight into its
                // seat on the next lines.
                Ped Pedti = World.CreatePed(RequestModel(PedHash.Blackops01SMY), Pos, H);
                PedList.Add(Pedti);
                Pedti.SetIntoVehicle(Veh, (VehicleSeat)Seats);
                SmartAI ai = new SmartAI(Pedti);
                ai.OwnedVehicle = Veh;
                ai.HasSeenPlayer = true;
                MerryWeatherGuards.Add(ai);
                MerryweatherPeds.Add(Pedti);
                Pedti.Task.FightAgainst(Game.Player.Character);
                Pedti.Weapons.Give(WeaponHash.MicroSMG, 9999, true, true);
                Pedti.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                SetPedStatsFromDiff(Pedti);
                // Every crew member joins the relationship group hashed from "HATES_PLAYER", gets
                // combat attribute 0 set to false and combat ability 1.
                var respondanthash = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Pedti, respondanthash);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Pedti, 0, 0);
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Pedti, 1);
            }

            //AddBlip
            Veh.AddBlip();
            // The blip is red, short-range, named "Enemy Vehicle" and uses the truck sprite, so it
            // shows on the radar only while the vehicle is nearby.
            Veh.AttachedBlip.Sprite = BlipSprite.Truck;
            Veh.AttachedBlip.Color = BlipColor.Red;
            Veh.AttachedBlip.Name = "Enemy Vehicle";
            Veh.AttachedBlip.IsShortRange = true;

            // PedList[0] is the driver; the seat loop runs at least once, so the list is never
            // empty here. Only the driver gets the extra combat task against the player.
            if (PedList[0] != null)
            {
                Function.Call(Hash.TASK_COMBAT_PED, PedList[0], Game.Player.Character, 0, 16);
            }

            return Veh;
        }



        /// <summary>
        /// Spawns a crewed vehicle at the road node nearest Pos, like SpawnMerryweatherCar. Its
        /// peds get no AI entry, weapons, relationship group or blip, and no spawn counter changes;
        /// only the driver gets a combat task.
        /// </summary>
        public Vehicle SpawnCar(Vector3 Pos, float H, string Model, bool SpawnDriverOnly)
        {
            List<Ped> PedList = new List<Ped>();

            Pos = GenerateSpawnPos(Pos, Nodetype.AnyRoad, false);

            Vehicle Veh = World.CreateVehicle(RequestModel(Model), Pos, H);
            MerryweatherVehicles.Add(Veh);
            int passengers = Veh.PassengerCapacity;
            if (SpawnDriverOnly) { passengers = 0; }
            for (int Seats = -1; Seats < passengers; Seats++)
            {
                Ped Pedti = World.CreatePed(RequestModel(PedHash.Blackops01SMY), Pos, H);
                PedList.Add(Pedti);
                Pedti.SetIntoVehicle(Veh, (VehicleSeat)Seats);
                // Peds here go only into the shared ped list, not the guard list.
                MerryweatherPeds.Add(Pedti);
            }



            if (PedList[0] != null)
            {
                Function.Call(Hash.TASK_COMBAT_PED, PedList[0], Game.Player.Character, 0, 16);
            }

            return Veh;
        }

        /// <summary>
        /// Spawns a hostile helicopter with the same crew setup as the car. It also bumps the
        /// helicopter counter, and the crew gets only a carbine rifle.
        /// </summary>
        public Vehicle SpawnMerryweatherHeli(Vector3 Pos, float H, string Model, bool SpawnDriverOnly = false)
        {
            SmartAISettings.SmartAI_SpawnedHelis += 1;
            List<Ped> PedList = new List<Ped>();


            // Unlike the car methods, Pos is used exactly as given, with no road-node snapping.
            Vehicle Veh = World.CreateVehicle(RequestModel(Model), Pos, H);
            MerryweatherVehicles.Add(Veh);
            int passengers = Veh.PassengerCapacity;
            if (SpawnDriverOnly) { passengers = 0; }
            for (int Seats = -1; Seats < passengers; Seats++)
            {
                Ped Pedti = World.CreatePed(RequestModel(PedHash.Blackops01SMY), Pos, H);
                PedList.Add(Pedti);
                Pedti.SetIntoVehicle(Veh, (VehicleSeat)Seats);
                SmartAI ai = new SmartAI(Pedti);
                ai.OwnedVehicle = Veh;
                ai.HasSeenPlayer = true;
                MerryWeatherGuards.Add(ai); 
                MerryweatherPeds.Add(Pedti);
                Pedti.Task.FightAgainst(Game.Player.Character);
                Pedti.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                SetPedStatsFromDiff(Pedti);
                var respondanthash = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Pedti, respondanthash);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Pedti, 0, 0);
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Pedti, 1);
            }

            //AddBlip
            Veh.AddBlip();
            // Red short-range blip named "Enemy Heli" with the animated helicopter sprite.
            Veh.AttachedBlip.Sprite = BlipSprite.HelicopterAnimated;
            Veh.AttachedBlip.Color = BlipColor.Red;
            Veh.AttachedBlip.Name = "Enemy Heli";
            Veh.AttachedBlip.IsShortRange = true;

            if (PedList[0] != null)
            {
                Function.Call(Hash.TASK_COMBAT_PED, PedList[0], Game.Player.Character, 0, 16);
                Vector3 playerpos = Game.Player.Character.Position;
            }

            return Veh;
        }
        /// <summary>
        /// Spawns a hostile plane at Pos, already moving, with an armed crew set up as in the other
        /// spawn methods. The pilot is sent on a plane mission toward the player's position at the
        /// moment of spawning.
        /// </summary>
        public Vehicle SpawnMerryweatherPlane(Vector3 Pos, float H, string Model, bool SpawnDriverOnly)
        {
            SmartAISettings.SmartAI_SpawnedPlanes += 1;
            List<Ped> PedList = new List<Ped>();

            Vehicle Veh = World.CreateVehicle(RequestModel(Model), Pos, H);
            // Gives the plane a starting forward speed of 100 so it does not begin at a
            // standstill.
            Veh.ForwardSpeed = 100;
            MerryweatherVehicles.Add(Veh);
            int passengers = Veh.PassengerCapacity;
            if (SpawnDriverOnly) { passengers = 0; }
            for (int Seats = -1; Seats < passengers; Seats++)
            {
                Ped Pedti = World.CreatePed(RequestModel(PedHash.Blackops01SMY), Pos, H);
                PedList.Add(Pedti);
                Pedti.SetIntoVehicle(Veh, (VehicleSeat)Seats);
                SmartAI ai = new SmartAI(Pedti);
                ai.OwnedVehicle = Veh;
                ai.HasSeenPlayer = true;
                MerryWeatherGuards.Add(ai);
                MerryweatherPeds.Add(Pedti);
                Pedti.Task.FightAgainst(Game.Player.Character);
                Pedti.Weapons.Give(WeaponHash.CarbineRifle, 9999, true, true);
                SetPedStatsFromDiff(Pedti);
                var respondanthash = Function.Call<int>(Hash.GET_HASH_KEY, "HATES_PLAYER");
                Function.Call(Hash.SET_PED_RELATIONSHIP_GROUP_HASH, Pedti, respondanthash);
                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, Pedti, 0, 0);
                Function.Call(Hash.SET_PED_COMBAT_ABILITY, Pedti, 1);
            }

            // Sets the landing gear state to Broken right after the crew is seated.
            Veh.LandingGearState = VehicleLandingGearState.Broken;

            // Only the "RAIJU" model string, matched with exact case, gets the special flight mode
            // allowed.
            if (Model.Equals("RAIJU"))
            {
                Function.Call(Hash.SET_SPECIAL_FLIGHT_MODE_ALLOWED, Veh, true);
            }

            //AddBlip
            Veh.AddBlip();
            Veh.AttachedBlip.Sprite = BlipSprite.Jet;
            Veh.AttachedBlip.Color = BlipColor.Red;
            Veh.AttachedBlip.Name = "Enemy Jet";
            Veh.AttachedBlip.IsShortRange = true;

            if (PedList[0] != null)
            {
                Vector3 playerpos = Game.Player.Character.Position;
                Vector3 targetpos = playerpos;
                // The target is fixed coordinates taken once from the player's position, not an
                // entity, so the pilot does not follow the player's later movement. The remaining
                // mission values are passed to the native unchanged.
                Function.Call(Hash.TASK_PLANE_MISSION, PedList[0], PedList[0].CurrentVehicle.Handle, 0, 0, targetpos.X, targetpos.Y, targetpos.Z, 6, 100f, 0f, 90f, 0, 150f);
            }

            return Veh;
        }
    }
}
