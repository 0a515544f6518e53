/*
 * Runs the heist's business and cutscene side: it starts the closing cutscene with the player and
 * up to three crew peds, posts feed and help text, loads models, draws aspect-corrected sprites,
 * reads settings from an INI file and builds the customization menu toggled from a phone contact.
 * LoadIniFile fills Config and the saved fields, and Config is assigned nowhere else here. Every
 * menu handler in SetupCustomization writes back through Config, so the file is loaded before the
 * menu is used. BusinessLocation picks EntryMarker through GetBusinessData, both at setup and
 * whenever a new location is confirmed. Purchases take money, store the new id in the field and
 * the file, then call ReloadInteiror so the interior shows the change.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using LemonUI;
using LemonUI.Menus;
using LemonUI.Elements;
using iFruitAddon2;

namespace GTAO_TheECUJob
{
    // ReSharper disable once UnusedMember.Global
    public partial class EcuJobScript : Script
    {

        /// <summary>
        /// Written by drawSprite3 on each call and read by GetRatio; it stays 0 until drawSprite3
        /// has run once.
        /// </summary>
        public static float screenaspectratio;

        /// <summary>
        /// Settings loaded by LoadIniFile; the menu handlers write changed values into it and save
        /// the file at once.
        /// </summary>
        public ScriptSettings Config;

        /// <summary>
        /// Filled by SetupCustomization and shown or hidden by loadMenu.
        /// </summary>
        public NativeMenu Customization = new NativeMenu();
        /// <summary>
        /// Entrance position for the chosen business location, set by GetBusinessData; keeps its
        /// previous value when BusinessLocation is outside 0 to 4.
        /// </summary>
        public Vector3 EntryMarker;
        CustomiFruit ifruit = null;


        /// <summary>
        /// Customization ids read from the INI by LoadIniFile; buying in the menu sets BedroomId
        /// and LiftId to 1 and ColorId to the tint's list index.
        /// </summary>
        public int BedroomId = 0;
        public int ColorId = 0;
        public int LiftId = 0;
        public int ClutterId = 0;
        public int MissionStage = 0;

        /// <summary>
        /// Registered under the "Client" handle by StartCutscene_End.
        /// </summary>
        public Ped EndCutscenePed2;


        /// <summary>
        /// Loads the cutscene, fills the MP_2 to MP_4 handles with the given peds or with invisible
        /// extra peds, puts the player in MP_1, then starts playback and sets ReadyCutscene; pos is
        /// used only when START_CUTSCENE_AT_COORDS is true.
        /// </summary>
        public void StartCutscene_End(string Cutscene, Ped Ct2, Ped Ct3, Ped Ct4, bool START_CUTSCENE_AT_COORDS, Vector3 pos)
        {
            LoadCutscene(Cutscene);



            // With no ped for a slot, a freemode male is spawned at the origin so the handle still
            // has an entity; its opacity is set to 0 further down so it does not show. MP_3 and
            // MP_4 follow the same pattern.
            if (Ct2 == null)
            {
                // ReSharper disable once PossibleLossOfFraction
                CutscenePed1 = World.CreatePed(RequestModel(PedHash.FreemodeMale01), new Vector3(0, 0, 0), 0);
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, CutscenePed1, "MP_2", 0, Game.Player.Character.Model, 64);
            }
            else
            {
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, Ct2, "MP_2", 0, Game.Player.Character.Model, 64);
            }
            // ReSharper disable once PossibleLossOfFraction

            if (Ct3 == null)
            {
                // ReSharper disable once PossibleLossOfFraction
                CutscenePed2 = World.CreatePed(RequestModel(PedHash.FreemodeMale01), new Vector3(0, 0, 0), 0);
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, CutscenePed2, "MP_3", 0, Game.Player.Character.Model, 64);
            }
            else
            {
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, Ct3, "MP_3", 0, Game.Player.Character.Model, 64);
            }
            // ReSharper disable once PossibleLossOfFraction

            if (Ct4 == null)
            {
                // ReSharper disable once PossibleLossOfFraction
                CutscenePed3 = World.CreatePed(RequestModel(PedHash.FreemodeMale01), new Vector3(0, 0, 0), 0);
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, CutscenePed3, "MP_4", 0, Game.Player.Character.Model, 64);
            }
            else
            {
                Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, Ct4, "MP_4", 0, Game.Player.Character.Model, 64);
            }

            // The player takes MP_1 and is dressed for that handle before being registered.
            SetPedOutfitCutscene("MP_1", Game.Player.Character);
            Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, Game.Player.Character, "MP_1", 0, 0, 64);

            // A given ped gets its cutscene outfit and is kept in CutscenePed1 to 3; otherwise the
            // ped spawned above, already in that field, is hidden.
            if (Ct2 != null)
            {
                SetPedOutfitCutscene("MP_2", Ct2);
                CutscenePed1 = Ct2;
            }
            else
            {
                CutscenePed1.Opacity = 0;
            }

            if (Ct3 != null)
            {
                SetPedOutfitCutscene("MP_3", Ct3);
                CutscenePed2 = Ct3;
            }
            else
            {
                CutscenePed2.Opacity = 0;
            }

            if (Ct4 != null)
            {
                SetPedOutfitCutscene("MP_4", Ct4);
                CutscenePed3 = Ct4;
            }
            else
            {
                CutscenePed3.Opacity = 0;
            }
            // EndCutscenePed2 fills the "Client" handle on every call, whatever peds were passed
            // in.
            Function.Call(Hash.REGISTER_ENTITY_FOR_CUTSCENE, EndCutscenePed2, "Client", 0, 0, 64);


            // With the flag set, the scene plays at pos and pos is also passed, with 128, to a
            // second native; otherwise it plays at its default location and pos is ignored.
            if (START_CUTSCENE_AT_COORDS == true)
            {
                Function.Call(Hash.START_CUTSCENE_AT_COORDS, pos.X, pos.Y, pos.Z, 0);

                Function.Call((Hash)0xB812B3FD1C01CF27, pos.X, pos.Y, pos.Z, 128f, 0);
            }
            else
            {
                Function.Call(Hash.START_CUTSCENE, 0);
            }

            // Set only after playback has been started.
            ReadyCutscene = true;
        }
        /// <summary>
        /// Posts a picture message to the feed: the contact's picture, the sender, the subject and
        /// the message, as a text from that contact.
        /// </summary>
        public void TextNotification(string icon, string sender, string subject, string message, int iconType)
        {
            // The "STRING" format takes the message as one substring component.
            Function.Call(Hash.BEGIN_TEXT_COMMAND_THEFEED_POST, "STRING");
            Function.Call(Hash.ADD_TEXT_COMPONENT_SUBSTRING_PLAYER_NAME, message);
            // The icon is passed as both texture dictionary and texture name, so the picture must
            // live in a dictionary of the same name.
            Function.Call(Hash.END_TEXT_COMMAND_THEFEED_POST_MESSAGETEXT, icon, icon, false, iconType, sender, subject);
            Function.Call(Hash.END_TEXT_COMMAND_THEFEED_POST_TICKER, false, true);
        }
        public void DisplayHelpTextThisFrame(string helpText, int Shape = -1)
        {
            // The text is added in chunks of at most 99 characters, each as its own component. A
            // 250-character text gives chunks at 0, 99 and 198, the last 52 long; an empty text
            // adds none.
            Function.Call(Hash.BEGIN_TEXT_COMMAND_DISPLAY_HELP, "CELL_EMAIL_BCON");
            int length_0 = 99;
            int startIndex = 0;
            int num = startIndex;
            while (num < helpText.Length)
            {
                Function.Call((Hash)0x6C188BE134E074AA, helpText.Substring(num, Math.Min(length_0, helpText.Length - num)));
                num += length_0;
            }
            // The last argument is the caller's Shape, -1 unless given.
            Function.Call(Hash.END_TEXT_COMMAND_DISPLAY_HELP, 0, 0, 1, Shape);
        }
        /// <summary>
        /// Requests the model and waits up to 250 ms; if it exists in the game files and is valid,
        /// it then polls every 50 ms, with no limit, until it has loaded. Otherwise it is marked no
        /// longer needed and returned unloaded. The overloads below differ only in the key type.
        /// </summary>
        public Model RequestModel(string Name)
        {
            Model mObjectModel = new Model(Name);

            mObjectModel.Request(250);


            // Check the model is valid
            if (mObjectModel.IsInCdImage && mObjectModel.IsValid)
            {
                // Wait for the model to load
                while (!mObjectModel.IsLoaded)
                    Script.Wait(50);

                // Return the model
                return mObjectModel;
            }

            // Return the model even if it isn't loaded (we don't have to worry about unloading it h.)
            mObjectModel.MarkAsNoLongerNeeded();
            return mObjectModel;
        }
        /// <summary>
        /// Same loading steps for a numeric model hash.
        /// </summary>
        public Model RequestModel(int Name)
        {
            Model mObjectModel = new Model(Name);

            mObjectModel.Request(250);


            // Check the model is valid
            if (mObjectModel.IsInCdImage && mObjectModel.IsValid)
            {
                // Wait for the model to load
                while (!mObjectModel.IsLoaded)
                    Script.Wait(50);

                // Return the model
                return mObjectModel;
            }

            // Return the model even if it isn't loaded (we don't have to worry about unloading it h.)
            mObjectModel.MarkAsNoLongerNeeded();
            return mObjectModel;
        }
        /// <summary>
        /// Same loading steps for a ped model; StartCutscene_End uses it for the extra cutscene
        /// peds.
        /// </summary>
        public Model RequestModel(PedHash Name)
        {
            Model mObjectModel = new Model(Name);

            mObjectModel.Request(250);

            // Check the model is valid
            if (mObjectModel.IsInCdImage && mObjectModel.IsValid)
            {
                // Wait for the model to load
                while (!mObjectModel.IsLoaded)
                    Script.Wait(50);

                // Return the model
                return mObjectModel;
            }

            // Return the model even if it isn't loaded (we don't have to worry about unloading it h.)
            mObjectModel.MarkAsNoLongerNeeded();
            return mObjectModel;
        }
        /// <summary>
        /// Same loading steps for a vehicle model.
        /// </summary>
        public Model RequestModel(VehicleHash Name)
        {
            Model mObjectModel = new Model(Name);

            mObjectModel.Request(250);

            // Check the model is valid
            if (mObjectModel.IsInCdImage && mObjectModel.IsValid)
            {
                // Wait for the model to load
                while (!mObjectModel.IsLoaded)
                    Script.Wait(50);

                // Return the model
                return mObjectModel;
            }

            //// Return the model even if it isn't loaded (we don't have to worry about unloading it h.)
            mObjectModel.MarkAsNoLongerNeeded();
            return mObjectModel;
        }

        //WITHOUT TO BREAK THE "MINIMAP"
        public static float GetRatio(float num)
        {
            // Pulls an x position toward the centre by the aspect ratio stored by drawSprite3. At
            // 1.778 an x of 0.2 becomes 0.5 - 0.3 / 1.778, about 0.331; 0.5 stays 0.5 at any
            // ratio.
            return 0.5f - (0.5f - num) / screenaspectratio;

        }

        /// <summary>
        /// Width and height are given in pixels of a 1920x1080 reference. Width is also scaled by
        /// 1.778 / aspect, so the sprite keeps its shape. At 16:9 the factor is 1.0, and a width of
        /// 192 is 0.1 of the screen. Nothing is drawn on a frame where the dictionary has not
        /// finished streaming. The request is sent again every call, so the sprite shows on a later
        /// frame.
        /// </summary>
        private void drawSprite3(string textureDict, string textureName, float screenX, float screenY, float width, float height, int r, int g, int b, int alpha)
        {
            // Refreshed here so GetRatio reads the current ratio below.
            screenaspectratio = Function.Call<float>(Hash.GET_ASPECT_RATIO, true);
            var num8 = (float)(1.778 / screenaspectratio);

            Function.Call(Hash.REQUEST_STREAMED_TEXTURE_DICT, textureDict, 0);
            if (Function.Call<bool>(Hash.HAS_STREAMED_TEXTURE_DICT_LOADED, textureDict))
            {
                // X goes through GetRatio and width through num8, while y and height are only
                // divided by the reference size; at 16:9 an x of 0.2 is drawn at about 0.331.
                Function.Call(Hash.DRAW_SPRITE, textureDict, textureName, GetRatio(screenX), screenY, width / 1920f * num8, height / 1080f, 0, r, g, b, alpha, 0);
            }
        }

        /// <summary>
        /// Flips the menu's visibility each time the contact is selected, then closes the phone.
        /// </summary>
        public void loadMenu(iFruitContact contact)
        {
            Customization.Visible = !Customization.Visible;
            ifruit.Close(0);
        }

        /// <summary>
        /// Each key falls back to the field's current value, so a missing key leaves that field
        /// unchanged. If loading or reading throws, fields read before the error keep their new
        /// values, the rest keep their old ones, and only a notification is shown.
        /// </summary>
        private void LoadIniFile(string iniName)
        {
            try
            {
                Config = ScriptSettings.Load(iniName);

                HeistStage = Config.GetValue<int>("MissionStage", "HeistStage", this.HeistStage);

                // Only stages 1 to 4 are accepted. Anything else is reset to 1 and written back,
                // so the file is corrected for the next load.
                if (HeistStage <= 0 || HeistStage > 4)
                {
                    HeistStage = 1;
                    Config.SetValue<int>("MissionStage", "HeistStage", HeistStage);
                    Config.Save();

                }

                StyleId = Config.GetValue<int>("Customisation", "Style", this.StyleId);
                ColorId = Config.GetValue<int>("Customisation", "Color", this.ColorId);
                BedroomId = Config.GetValue<int>("Customisation", "BEDROOMID", this.BedroomId);
                LiftId = Config.GetValue<int>("Customisation", "Lift", this.LiftId);
                ClutterId = Config.GetValue<int>("Customisation", "CLUTTERID", this.ClutterId);


                // Index into the five locations of GetBusinessData and the menu's location list.
                BusinessLocation = Config.GetValue<int>("Autoshop", "Location", this.BusinessLocation);

                Mission_Intro_Pay = Config.GetValue<int>("Pays", "Intro_Pay", this.Mission_Intro_Pay);
                Mission1_Pay = Config.GetValue<int>("Pays", "Setup1_Pay", this.Mission1_Pay);
                Mission2_Pay = Config.GetValue<int>("Pays", "Setup2_Pay", this.Mission2_Pay);
                Mission3_Pay = Config.GetValue<int>("Pays", "Finale_Pay", this.Mission3_Pay);


                // Difficulty percentage as chosen in the menu; the menu list only reflects values
                // from 1 to 100.
                Mod_Difficulty = Config.GetValue<int>("Mod Difficulty", "Mod_Difficulty", Mod_Difficulty);

            }
            catch (Exception e)
            {
                Notification.Show("~r~Error~w~: MazeBank.ini Failed To Load.");
            }
        }

        /// <summary>
        /// Maps BusinessLocation 0 to 4 onto entrance coordinates, in the same order as the
        /// location list in SetupCustomization, Burton first. Any other value leaves EntryMarker as
        /// it was, the zero vector until a valid location has been read.
        /// </summary>
        public void GetBusinessData()
        {
            if (BusinessLocation == 0)
            {
                EntryMarker = new Vector3(-168.91f, -34.83f, 51.45f);
            }
            if (BusinessLocation == 1)
            {
                EntryMarker = new Vector3(764.22f, -677.66f, 27.78f);
            }
            if (BusinessLocation == 2)
            {
                EntryMarker = new Vector3(493.2297f, -894.32f, 24.73f);
            }
            if (BusinessLocation == 3)
            {
                EntryMarker = new Vector3(-147.02f, -1349.0890f, 28.7200f);
            }
            if (BusinessLocation == 4)
            {
                EntryMarker = new Vector3(236.09f, -1876.1690f, 25.3900f);
            }
        }


        /// <summary>
        /// Sets EntryMarker for the saved location first, then adds the items and wires their
        /// handlers; each handler saves to Config as soon as a choice is made.
        /// </summary>
        void SetupCustomization()
        {
            GetBusinessData();

            List<object> Locations = new List<object>();
            Locations.Add("Burton");
            Locations.Add("La Mesa");
            Locations.Add("Mission Row");
            Locations.Add("Strawberry");
            Locations.Add("Rancho");

            List<object> Styles = new List<object>();
            Styles.Add("Style 1 : Undressed");
            Styles.Add("Style 2 : Flawless");
            Styles.Add("Style 3 : Polished");
            Styles.Add("Style 4 : Concrete Chic");
            Styles.Add("Style 5 : Nostalgia Trip");
            Styles.Add("Style 6 : Route 68");
            Styles.Add("Style 7 : Super Chibi");
            Styles.Add("Style 8 : Wild Style");
            Styles.Add("Style 9 : Race & Chase");

            // Cost[i] is the price of Styles[i], and index 0 is free. The values are dynamic, so
            // the comparison with Game.Player.Money and the int cast below work on them directly.
            List<dynamic> Cost = new List<dynamic>();
            Cost.Add(0); Cost.Add(265000); Cost.Add(275000); Cost.Add(285000);
            Cost.Add(325000); Cost.Add(340000); Cost.Add(360000);
            Cost.Add(425000); Cost.Add(450000);

            List<object> Tints = new List<object>();
            Tints.Add("Tint 1 : Yellow");
            Tints.Add("Style 2 : White");
            Tints.Add("Style 3 : Black");
            Tints.Add("Style 4 : Green");
            Tints.Add("Style 5 : Orange");
            Tints.Add("Style 6 : Red");
            Tints.Add("Style 7 : Pink");
            Tints.Add("Style 8 : Blue");
            Tints.Add("Style 9 : Purple");

            // TintsCost[i] prices Tints[i]: the first tint is free, the others 187,500 each.
            List<dynamic> TintsCost = new List<dynamic>();
            TintsCost.Add(0); TintsCost.Add(187500); TintsCost.Add(187500); TintsCost.Add(187500);
            TintsCost.Add(187500); TintsCost.Add(187500); TintsCost.Add(187500);
            TintsCost.Add(187500); TintsCost.Add(187500);


            List<string> Percentage = new List<string>();
            // Entries "1%" to "100%"; index i stands for difficulty i + 1.
            for (int Index = 0; Index < 100; Index++)
            {
                Percentage.Add((Index + 1).ToString() + "%");
            }
            NativeListItem<object> DifficultyModfier = new NativeListItem<object>("Difficulty : ", Percentage.ToArray());
            Customization.Add(DifficultyModfier);
            DifficultyModfier.Description = "The Higher the Percentage Difficulty, the more Accurate, more Health, more Armor AI will have, Recommended Difficulty is 65% for Experienced GTAV Players";

            // A saved 65 selects index 64, shown as "65%".
            if (Mod_Difficulty >= 1 && Mod_Difficulty <= 100)
                DifficultyModfier.SelectedIndex = Mod_Difficulty - 1;

            DifficultyModfier.ItemChanged += delegate (object sender, ItemChangedEventArgs<object> item)
            {
                // Stored back as index + 1 and saved immediately.
                Mod_Difficulty = DifficultyModfier.SelectedIndex + 1;
                Config.SetValue<int>("Mod Difficulty", "Mod_Difficulty", Mod_Difficulty);
                Config.Save();
            };

            List<object> Wanted = new List<object>();
            Wanted.Add(false);
            Wanted.Add(true);

            var Loc = new NativeListItem<object>("Location: ", Locations.ToArray());
            Customization.Add(Loc);
            var ConfirmButton = new NativeItem("Set Location");
            Customization.Add(ConfirmButton);
            ConfirmButton.Activated += delegate (object sender, EventArgs item)
            {
                // The chosen index becomes BusinessLocation, is saved, and the entrance is
                // recomputed right away.
                this.BusinessLocation = Loc.SelectedIndex;
                Config.SetValue<int>("Autoshop", "Location", this.BusinessLocation);
                Config.Save();
                GetBusinessData();
            };

            var Style = new NativeListItem<object>("Style: ", Styles.ToArray());
            Customization.Add(Style);
            var Costs = new NativeListItem<object>("Cost ", Cost.ToArray());
            Customization.Add(Costs);
            var Purchasebtn = new NativeItem("Purchase Style");
            Customization.Add(Purchasebtn);

            var TintStyle = new NativeListItem<object>("Tint: ", Tints.ToArray());
            Customization.Add(TintStyle);
            var TCosts = new NativeListItem<object>("Cost ", TintsCost.ToArray());
            Customization.Add(TCosts);
            var TPurchasebtn = new NativeItem("Purchase Tint");
            Customization.Add(TPurchasebtn);

            var PersonalQuaters = new NativeItem("Personal Quarters : $340,000 ");
            Customization.Add(PersonalQuaters);

            var LiftCarWorkshop = new NativeItem("Second Car Lift : $660,000 ");
            Customization.Add(LiftCarWorkshop);

            // The style list and its cost list are held on the same index in both directions, so
            // the cost shown matches the style shown and the purchase handler can index Cost by
            // either.
            Style.ItemChanged += delegate (object sender, ItemChangedEventArgs<object> item)
            {
                Costs.SelectedIndex = Style.SelectedIndex;
            };
            Costs.ItemChanged += delegate (object sender, ItemChangedEventArgs<object> item)
            {
                Style.SelectedIndex = Costs.SelectedIndex;
            };

            // Same pairing for the tint list and its cost list.
            TintStyle.ItemChanged += delegate (object sender, ItemChangedEventArgs<object> item)
            {
                TCosts.SelectedIndex = TintStyle.SelectedIndex;
            };
            TCosts.ItemChanged += delegate (object sender, ItemChangedEventArgs<object> item)
            {
                TintStyle.SelectedIndex = TCosts.SelectedIndex;
            };

            // Money is checked before it is taken; with too little money nothing changes and no
            // message appears.
            PersonalQuaters.Activated += delegate (object sender, EventArgs item)
            {
                if (Game.Player.Money >= 340000)
                {
                    Game.Player.Money = Game.Player.Money - 340000;
                    this.BedroomId = 1;
                    Config.SetValue<int>("Customisation", "BedroomId", this.BedroomId);
                    Config.Save();
                    ReloadInteiror();
                }
            };
            // Same check-then-charge steps as the quarters, at 660,000, setting LiftId to 1.
            LiftCarWorkshop.Activated += delegate (object sender, EventArgs item)
            {
                if (Game.Player.Money >= 660000)
                {
                    Game.Player.Money = Game.Player.Money - 660000;
                    this.LiftId = 1;
                    Config.SetValue<int>("Customisation", "Lift", this.LiftId);
                    Config.Save();
                    ReloadInteiror();
                }
            };
            Purchasebtn.Activated += delegate (object sender, EventArgs item)
            {
                // Picking the third style (index 2) costs 275,000 and stores StyleId 3, one above
                // the list index.
                if (Game.Player.Money >= Cost[Costs.SelectedIndex])
                {
                    Game.Player.Money = Game.Player.Money - (int)Cost[Costs.SelectedIndex];
                    this.StyleId = Style.SelectedIndex + 1;
                    Config.SetValue<int>("Customisation", "Style", this.StyleId);
                    Config.Save();
                    ReloadInteiror();
                }
            };

            TPurchasebtn.Activated += delegate (object sender, EventArgs item)
            {
                if (Game.Player.Money >= TintsCost[TCosts.SelectedIndex])
                {
                    Game.Player.Money = Game.Player.Money - (int)TintsCost[TCosts.SelectedIndex];
                    // The tint's list index is stored unchanged, so the first tint is ColorId 0.
                    this.ColorId = TintStyle.SelectedIndex;
                    Config.SetValue<int>("Customisation", "Color", this.ColorId);
                    Config.Save();
                    ReloadInteiror();
                }
            };
        }
    }
}
