// Stand-in for the LANNOVIKModHelperNew heist helper, written from the mod's calls. Its static
// fields are shared with the mod; its own script shows the heist passed / failed screens that the
// mod requests and resets the flag when the player dismisses the screen (FrontendAccept).
// SetupWeapons fills the gun locker menu with items that give the player the weapon picked.
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using LemonUI;
using LemonUI.Menus;

namespace LANNOVIKModHelperNew
{
    public class HeistGlobals : Script
    {
        public static bool ShowHeistPassed, ShowHeistFailed, DisplayGun;
        public static string HeistName = "", HeistMedal = "", HeistFailedReason = "";
        public static int HeistTake, HeistPassedScreen;
        public static Vector3 LCC_Business_Enter, GunLockerMarker, GunOffset;
        public static float GunHeading;

        bool showing;

        public HeistGlobals()
        {
            Tick += OnTick;
        }

        void OnTick(object sender, EventArgs e)
        {
            if (!ShowHeistPassed && !ShowHeistFailed) { showing = false; return; }
            if (!showing)
            {
                showing = true;
                Host.Print(ShowHeistPassed ? "[heist] passed: " + HeistName + " take $" + HeistTake : "[heist] failed: " + HeistName + ": " + HeistFailedReason);
                return;
            }
            if (Game.IsControlJustPressed(Control.FrontendAccept))
            {
                ShowHeistPassed = false;
                ShowHeistFailed = false;
                showing = false;
            }
        }

        static readonly WeaponHash[] LockerWeapons = { WeaponHash.Pistol, WeaponHash.MicroSMG, WeaponHash.CarbineRifle, WeaponHash.RPG, WeaponHash.GrenadeLauncher };

        /// <summary>Fills the menu with one item a weapon; activating it gives the player that weapon with ammo.</summary>
        public void SetupWeapons(ObjectPool pool, NativeMenu menu, List<NativeMenu> menus)
        {
            foreach (WeaponHash weapon in LockerWeapons)
            {
                var item = new NativeItem(weapon.ToString());
                item.Activated += (s, e) => Game.Player.Character.Weapons.Give(weapon, 250, true, true);
                menu.Add(item);
            }
        }
    }
}
