/*
 * Sets up and starts a four-slot game cutscene and keeps the outfits of the peds that take part in
 * it. StartCutscene loads the named cutscene through LoadCutscene, which yields until the game
 * reports it loaded. It then fills slots "MP_2" to "MP_4" with caller-supplied peds or with
 * invisible placeholder peds, and puts the player in "MP_1". Before the cutscene starts,
 * SetPedOutfitCutscene saves the clothing of the player and of each supplied ped into a per-slot
 * list of strings, and GetPedOutfitCutscene can later write such a list back onto any ped. The
 * slot lists are static and shared by all instances, while the cutscene ped fields and the ready
 * flag belong to the instance.
 */
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using GTA.Native;
using GTA.UI;
using LemonUI;
using System.Xml.Serialization;
using System.Media;
using iFruitAddon2;
using System.Runtime.Serialization.Formatters.Binary;

namespace GTAO_TheECUJob
{
    public partial class EcuJobScript : Script
    {
        #region Cutscene Variavbles
        /// <summary>
        /// Becomes true only as the last step of StartCutscene, after the start native has been
        /// called; nothing in this code sets it back to false.
        /// </summary>
        public bool ReadyCutscene = false;
        /// <summary>
        /// After StartCutscene, holds the ped in cutscene slot "MP_2": the Ct2 argument if one was
        /// given, else an invisible placeholder. The field's number is one lower than the slot
        /// name's.
        /// </summary>
        public Ped CutscenePed1;
        /// <summary>
        /// After StartCutscene, holds the ped in slot "MP_3", either Ct3 or a placeholder.
        /// </summary>
        public Ped CutscenePed2;
        /// <summary>
        /// After StartCutscene, holds the ped in slot "MP_4", either Ct4 or a placeholder.
        /// </summary>
        public Ped CutscenePed3;
        #endregion
        #region Cutscene And Outfits Funciton
        /// <summary>
        /// Reapplies an outfit saved by SetPedOutfitCutscene for slot "MP_1" to "MP_4" onto the
        /// given ped. Each of the twelve stored entries is split on '_'. Its second and third parts
        /// are parsed as drawable and texture for the component whose number equals the entry's
        /// position in the list; the first part is never read. Any other MP value changes nothing.
        /// A list with fewer than twelve entries, or an entry without three numeric parts, makes
        /// the indexing or int.Parse throw.
        /// </summary>
        public static void GetPedOutfitCutscene(string MP, Ped NonCutscene)
        {

            // Example: an entry "4_21_2" at position 4 sets component 4 to drawable 21, texture 2.
            // The final argument is passed as 1 for every component.
            if (MP.Equals("MP_1"))
            {
                var Comp1 = CutscenePed1Comp[0].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 0, int.Parse(Comp1[1]), int.Parse(Comp1[2]), 1);
                var Comp2 = CutscenePed1Comp[1].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 1, int.Parse(Comp2[1]), int.Parse(Comp2[2]), 1);
                var Comp3 = CutscenePed1Comp[2].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 2, int.Parse(Comp3[1]), int.Parse(Comp3[2]), 1);
                var Comp4 = CutscenePed1Comp[3].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 3, int.Parse(Comp4[1]), int.Parse(Comp4[2]), 1);
                var Comp5 = CutscenePed1Comp[4].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 4, int.Parse(Comp5[1]), int.Parse(Comp5[2]), 1);
                var Comp6 = CutscenePed1Comp[5].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 5, int.Parse(Comp6[1]), int.Parse(Comp6[2]), 1);
                var Comp7 = CutscenePed1Comp[6].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 6, int.Parse(Comp7[1]), int.Parse(Comp7[2]), 1);
                var Comp8 = CutscenePed1Comp[7].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 7, int.Parse(Comp8[1]), int.Parse(Comp8[2]), 1);
                var Comp9 = CutscenePed1Comp[8].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 8, int.Parse(Comp9[1]), int.Parse(Comp9[2]), 1);
                var Comp10 = CutscenePed1Comp[9].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 9, int.Parse(Comp10[1]), int.Parse(Comp10[2]), 1);
                var Comp11 = CutscenePed1Comp[10].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 10, int.Parse(Comp11[1]), int.Parse(Comp11[2]), 1);
                var Comp12 = CutscenePed1Comp[11].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 11, int.Parse(Comp12[1]), int.Parse(Comp12[2]), 1);
            }
            // Same twelve steps as above, reading the list saved for slot "MP_2".
            if (MP.Equals("MP_2"))
            {
                var Comp1 = CutscenePed2Comp[0].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 0, int.Parse(Comp1[1]), int.Parse(Comp1[2]), 1);
                var Comp2 = CutscenePed2Comp[1].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 1, int.Parse(Comp2[1]), int.Parse(Comp2[2]), 1);
                var Comp3 = CutscenePed2Comp[2].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 2, int.Parse(Comp3[1]), int.Parse(Comp3[2]), 1);
                var Comp4 = CutscenePed2Comp[3].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 3, int.Parse(Comp4[1]), int.Parse(Comp4[2]), 1);
                var Comp5 = CutscenePed2Comp[4].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 4, int.Parse(Comp5[1]), int.Parse(Comp5[2]), 1);
                var Comp6 = CutscenePed2Comp[5].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 5, int.Parse(Comp6[1]), int.Parse(Comp6[2]), 1);
                var Comp7 = CutscenePed2Comp[6].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 6, int.Parse(Comp7[1]), int.Parse(Comp7[2]), 1);
                var Comp8 = CutscenePed2Comp[7].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 7, int.Parse(Comp8[1]), int.Parse(Comp8[2]), 1);
                var Comp9 = CutscenePed2Comp[8].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 8, int.Parse(Comp9[1]), int.Parse(Comp9[2]), 1);
                var Comp10 = CutscenePed2Comp[9].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 9, int.Parse(Comp10[1]), int.Parse(Comp10[2]), 1);
                var Comp11 = CutscenePed2Comp[10].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 10, int.Parse(Comp11[1]), int.Parse(Comp11[2]), 1);
                var Comp12 = CutscenePed2Comp[11].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 11, int.Parse(Comp12[1]), int.Parse(Comp12[2]), 1);
            }
            // Same steps for slot "MP_3".
            if (MP.Equals("MP_3"))
            {
                var Comp1 = CutscenePed3Comp[0].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 0, int.Parse(Comp1[1]), int.Parse(Comp1[2]), 1);
                var Comp2 = CutscenePed3Comp[1].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 1, int.Parse(Comp2[1]), int.Parse(Comp2[2]), 1);
                var Comp3 = CutscenePed3Comp[2].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 2, int.Parse(Comp3[1]), int.Parse(Comp3[2]), 1);
                var Comp4 = CutscenePed3Comp[3].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 3, int.Parse(Comp4[1]), int.Parse(Comp4[2]), 1);
                var Comp5 = CutscenePed3Comp[4].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 4, int.Parse(Comp5[1]), int.Parse(Comp5[2]), 1);
                var Comp6 = CutscenePed3Comp[5].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 5, int.Parse(Comp6[1]), int.Parse(Comp6[2]), 1);
                var Comp7 = CutscenePed3Comp[6].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 6, int.Parse(Comp7[1]), int.Parse(Comp7[2]), 1);
                var Comp8 = CutscenePed3Comp[7].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 7, int.Parse(Comp8[1]), int.Parse(Comp8[2]), 1);
                var Comp9 = CutscenePed3Comp[8].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 8, int.Parse(Comp9[1]), int.Parse(Comp9[2]), 1);
                var Comp10 = CutscenePed3Comp[9].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 9, int.Parse(Comp10[1]), int.Parse(Comp10[2]), 1);
                var Comp11 = CutscenePed3Comp[10].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 10, int.Parse(Comp11[1]), int.Parse(Comp11[2]), 1);
                var Comp12 = CutscenePed3Comp[11].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 11, int.Parse(Comp12[1]), int.Parse(Comp12[2]), 1);
            }
            // Slot "MP_4" reads a fourth list, which StartCutscene fills from Ct4, the ped later
            // stored in CutscenePed3.
            if (MP.Equals("MP_4"))
            {
                var Comp1 = CutscenePed4Comp[0].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 0, int.Parse(Comp1[1]), int.Parse(Comp1[2]), 1);
                var Comp2 = CutscenePed4Comp[1].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 1, int.Parse(Comp2[1]), int.Parse(Comp2[2]), 1);
                var Comp3 = CutscenePed4Comp[2].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 2, int.Parse(Comp3[1]), int.Parse(Comp3[2]), 1);
                var Comp4 = CutscenePed4Comp[3].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 3, int.Parse(Comp4[1]), int.Parse(Comp4[2]), 1);
                var Comp5 = CutscenePed4Comp[4].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 4, int.Parse(Comp5[1]), int.Parse(Comp5[2]), 1);
                var Comp6 = CutscenePed4Comp[5].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 5, int.Parse(Comp6[1]), int.Parse(Comp6[2]), 1);
                var Comp7 = CutscenePed4Comp[6].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 6, int.Parse(Comp7[1]), int.Parse(Comp7[2]), 1);
                var Comp8 = CutscenePed4Comp[7].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 7, int.Parse(Comp8[1]), int.Parse(Comp8[2]), 1);
                var Comp9 = CutscenePed4Comp[8].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 8, int.Parse(Comp9[1]), int.Parse(Comp9[2]), 1);
                var Comp10 = CutscenePed4Comp[9].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 9, int.Parse(Comp10[1]), int.Parse(Comp10[2]), 1);
                var Comp11 = CutscenePed4Comp[10].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 10, int.Parse(Comp11[1]), int.Parse(Comp11[2]), 1);
                var Comp12 = CutscenePed4Comp[11].Split('_');
                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, NonCutscene, 11, int.Parse(Comp12[1]), int.Parse(Comp12[2]), 1);
            }
        }
        /// <summary>
        /// Stores the ped's current outfit for slot "MP_1" to "MP_4", the counterpart of
        /// GetPedOutfitCutscene: one "component_drawable_texture" entry per component 0 to 11.
        /// </summary>
        public static void SetPedOutfitCutscene(string MP, Ped ped)
        {
            // Starts null so that an unrecognised slot name can be detected below.
            List<string> Comps = null;
            if (MP.Equals("MP_1")) { Comps = CutscenePed1Comp; }
            if (MP.Equals("MP_2")) { Comps = CutscenePed2Comp; }
            if (MP.Equals("MP_3")) { Comps = CutscenePed3Comp; }
            if (MP.Equals("MP_4")) { Comps = CutscenePed4Comp; }
            // Unknown slot: returns and leaves all four lists untouched.
            if (Comps == null) { return; }
            // Clearing first keeps the list at exactly twelve entries in component order. That way
            // the position of each entry equals its component number, as GetPedOutfitCutscene
            // expects.
            Comps.Clear();
            for (int i = 0; i < 12; i++)
            {
                // Example: a ped wearing drawable 15, texture 0 in component 3 yields the entry
                // "3_15_0".
                Comps.Add(i + "_" + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, ped, i) + "_" + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, ped, i));
            }
        }
        /// <summary>
        /// Returns the same name it was given, and only once the game reports the cutscene loaded.
        /// Each pass re-requests it and yields, so the calling script is suspended while the game
        /// keeps running.
        /// </summary>
        public static string LoadCutscene(string cutscene)
        { //checks if cutscene was loaded, else it calls native to request the cutscene
            while (!Function.Call<bool>(Hash.HAS_THIS_CUTSCENE_LOADED, cutscene))
            {
                Function.Call(Hash.REQUEST_CUTSCENE, cutscene);
                Script.Yield(); //adds a little wait time for it to load
            }
            return cutscene;
        }
        /// <summary>
        /// Loads the cutscene and binds peds to slots "MP_2", "MP_3" and "MP_4" from Ct2, Ct3 and
        /// Ct4, with the player in "MP_1". It then saves outfits, starts playback and raises
        /// ReadyCutscene. With START_CUTSCENE_AT_COORDS true, the cutscene is started at pos and
        /// its origin is set to pos with the player's heading; otherwise pos is ignored.
        /// </summary>
        public void StartCutscene(string Cutscene, Ped Ct2, Ped Ct3, Ped Ct4, bool START_CUTSCENE_AT_COORDS, Vector3 pos)
        {
            // Blocks here until the cutscene is loaded, so the peds below are only created and
            // bound once its data is available.
            LoadCutscene(Cutscene);
            Notification.Show("Loaded Cutscene");
            // A missing ped is replaced with a placeholder of a fixed model created at the world
            // origin, so every slot still gets a ped for its component-variation call.
            if (Ct2 == null)
            {
                CutscenePed1 = World.CreatePed(RequestModel(PedHash.Car3Guy1), new Vector3(0, 0, 0));
                Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, CutscenePed1, "MP_2", 0, Game.Player.Character.Model, 64);
            }
            else
            { Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, Ct2, "MP_2", 0, Game.Player.Character.Model, 64); }

            // Same null check for the "MP_3" slot, filling CutscenePed2.
            if (Ct3 == null)
            {
                CutscenePed2 = World.CreatePed(RequestModel(PedHash.Car3Guy1), new Vector3(0, 0, 0));
                Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, CutscenePed2, "MP_3", 0, Game.Player.Character.Model, 64);
            }
            else
            { Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, Ct3, "MP_3", 0, Game.Player.Character.Model, 64); }

            // Same null check for the "MP_4" slot, filling CutscenePed3.
            if (Ct4 == null)
            {
                CutscenePed3 = World.CreatePed(RequestModel(PedHash.Car3Guy1), new Vector3(0, 0, 0));
                Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, CutscenePed3, "MP_4", 0, Game.Player.Character.Model, 64);
            }
            else
            { Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, Ct4, "MP_4", 0, Game.Player.Character.Model, 64); }

            // The player's outfit is captured before the cutscene starts and goes into the "MP_1"
            // list.
            SetPedOutfitCutscene("MP_1", Game.Player.Character);
            Function.Call(Hash.SET_CUTSCENE_PED_COMPONENT_VARIATION, Game.Player.Character, "MP_1", 0, 0, 64);

            // Only supplied peds have their outfits saved. Placeholders get Opacity 0 instead so
            // they stay unseen, and their slot lists keep whatever they held before. Either way,
            // CutscenePed1 to CutscenePed3 end up pointing at the ped used for each slot.
            if (Ct2 != null) { SetPedOutfitCutscene("MP_2", Ct2); CutscenePed1 = Ct2; } else { CutscenePed1.Opacity = 0; }
            if (Ct3 != null) { SetPedOutfitCutscene("MP_3", Ct3); CutscenePed2 = Ct3; } else { CutscenePed2.Opacity = 0; }
            if (Ct4 != null) { SetPedOutfitCutscene("MP_4", Ct4); CutscenePed3 = Ct4; } else { CutscenePed3.Opacity = 0; }

            // pos is read only in this branch, both for the start position and for the origin.
            if (START_CUTSCENE_AT_COORDS)
            {
                Function.Call(Hash.START_CUTSCENE_AT_COORDS, pos.X, pos.Y, pos.Z, 0);
                Function.Call(Hash.SET_CUTSCENE_ORIGIN, pos.X, pos.Y, pos.Z, Game.Player.Character.Heading, 0);
            }
            else
            {
                // Without coordinates the cutscene is started with flag 0 and no origin is set.
                Function.Call(Hash.START_CUTSCENE, 0);
            }
            // Set only after the start call has been issued, so code that checks the flag sees it
            // only once playback has been requested.
            ReadyCutscene = true;
        }
        #endregion
    }
}
