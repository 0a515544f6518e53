// Stand-in for iFruitAddon2 (custom phone contacts for ScriptHookVDotNet v3 scripts), written from
// the mod's calls. Update() carries out a call that the player dialled (CustomiFruit.Dial): after
// the contact's DialTimeout in game time an Active contact fires Answered. Close() closes the phone.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA;

namespace iFruitAddon2
{
    public delegate void ContactAnsweredEvent(iFruitContact contact);

    public enum SoftKeyIcon { Blank = 1, Police = 8, Fire = 12, Website = 25 }

    public sealed class ContactIcon
    {
        public ContactIcon(string name) { Name = name; }
        public string Name { get; }
    }

    public sealed class Wallpaper
    {
        public Wallpaper(string name) { Name = name; }
        public string Name { get; }
        public static Wallpaper BadgerDefault => new Wallpaper("Phone_Wallpaper_BadgerDefault");
    }

    public class iFruitContact
    {
        public iFruitContact(string name) { Name = name; }

        public string Name { get; set; }
        public int DialTimeout { get; set; }
        public bool Active { get; set; } = true;
        public ContactIcon Icon { get; set; }
        public event ContactAnsweredEvent Answered;

        internal void Answer() => Answered?.Invoke(this);
    }

    public class CustomiFruit
    {
        /// <summary>The contact the player dialled and when, until a phone's Update carries it out.</summary>
        static string dialled;
        static int dialledAt;

        public Color CenterButtonColor { get; set; }
        public Color LeftButtonColor { get; set; }
        public Color RightButtonColor { get; set; }
        public SoftKeyIcon CenterButtonIcon { get; set; }
        public SoftKeyIcon LeftButtonIcon { get; set; }
        public SoftKeyIcon RightButtonIcon { get; set; }
        public Wallpaper Wallpaper { get; private set; }
        public List<iFruitContact> Contacts { get; } = new List<iFruitContact>();

        public void SetWallpaper(Wallpaper wallpaper) { Wallpaper = wallpaper; }

        /// <summary>The player dials a contact by name.</summary>
        public static void Dial(string name)
        {
            dialled = name;
            dialledAt = Game.GameTime;
            Host.Print("[phone] calling " + name);
        }

        public void Update()
        {
            iFruitContact contact = Contacts.FirstOrDefault(c => c.Name == dialled);
            if (contact == null || Game.GameTime - dialledAt < contact.DialTimeout) { return; }
            dialled = null;
            if (!contact.Active) { Host.Print("[phone] " + contact.Name + " is busy"); return; }
            Host.Print("[phone] " + contact.Name + " answered");
            contact.Answer();
        }

        public void Close(int delay = 0) => Host.Print("[phone] closed");
    }
}
