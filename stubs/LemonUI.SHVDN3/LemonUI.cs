// Stand-in for LemonUI.SHVDN3 (menus for ScriptHookVDotNet v3 scripts), written from the mod's and
// the heist helper's calls. Menus really work: ObjectPool.Process reads the frame's frontend
// controls, moves the selection, changes list items, activates items and closes menus, and prints
// "[menu] Title: a | >b< | c" when what a menu shows changes, "[menu] Title closed" when it closes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA;
using LemonUI.Menus;

namespace LemonUI
{
    public class ObjectPool
    {
        readonly List<NativeMenu> menus = new List<NativeMenu>();

        public void Add(NativeMenu menu) { if (!menus.Contains(menu)) { menus.Add(menu); } }
        public bool AreAnyVisible => menus.Any(m => m.Visible);

        /// <summary>
        /// Only the first visible menu gets input here and nothing is drawn, whereas LemonUI
        /// processes and draws every visible item in the pool.
        /// </summary>
        public void Process()
        {
            NativeMenu active = menus.FirstOrDefault(m => m.Visible);
            active?.ProcessControls();
            foreach (NativeMenu m in menus) { m.PrintIfChanged(); }
        }
    }
}

namespace LemonUI.Elements
{
    public class ScaledRectangle
    {
        public ScaledRectangle(PointF position, SizeF size) { Position = position; Size = size; }
        public PointF Position { get; set; }
        public SizeF Size { get; set; }
        public Color Color { get; set; }
    }
}

namespace LemonUI.Scaleform
{
    /// <summary>Only its namespace is named by the mod.</summary>
    public enum Direction { }
}

namespace LemonUI.TimerBars
{
    /// <summary>Only its namespace is named by the mod.</summary>
    public enum TimerBarKind { }
}

namespace LemonUI.Menus
{
    public class NativeItem
    {
        public NativeItem(string title) { Title = title; }

        public string Title { get; set; }
        public string Description { get; set; }
        public bool Enabled { get; set; } = true;
        public event EventHandler Activated;

        internal void Activate(NativeMenu menu) { if (Enabled) { Activated?.Invoke(menu, EventArgs.Empty); } }
        internal virtual void Move(int step) { }
        internal virtual string Text => Title;
    }

    public class ItemChangedEventArgs<T> : EventArgs
    {
        public ItemChangedEventArgs(T obj, int index) { Object = obj; Index = index; }
        public T Object { get; }
        public int Index { get; }
    }

    public delegate void ItemChangedEventHandler<T>(object sender, ItemChangedEventArgs<T> e);

    public class NativeListItem<T> : NativeItem
    {
        int index;

        public NativeListItem(string title, params T[] objs) : base(title) { Items = objs.ToList(); }

        public List<T> Items { get; set; }
        public int SelectedIndex
        {
            get => Items.Count == 0 ? -1 : index;
            set
            {
                if (value < 0 || value >= Items.Count || value == index) { return; }
                index = value;
                ItemChanged?.Invoke(this, new ItemChangedEventArgs<T>(Items[index], index));
            }
        }
        public T SelectedItem => Items.Count == 0 ? default(T) : Items[index];
        public event ItemChangedEventHandler<T> ItemChanged;

        internal override void Move(int step)
        {
            if (Items.Count > 0) { SelectedIndex = (index + step + Items.Count) % Items.Count; }
        }

        internal override string Text => Title + "<" + SelectedItem + ">";
    }

    public class NativeMenu
    {
        string shown;

        public NativeMenu() : this("", "") { }
        public NativeMenu(string title) : this(title, "") { }
        public NativeMenu(string title, string subtitle) { Title = title; Subtitle = subtitle; }

        public string Title { get; set; }
        public string Subtitle { get; set; }
        public bool Visible { get; set; }
        public object Banner { get; set; }
        public List<NativeItem> Items { get; } = new List<NativeItem>();
        /// <summary>
        /// A plain property here that raises no selection-changed event, unlike LemonUI's menu,
        /// which raises one when the selection moves.
        /// </summary>
        public int SelectedIndex { get; set; }
        public NativeItem SelectedItem => Items.Count == 0 ? null : Items[SelectedIndex];

        public void Add(NativeItem item) => Items.Add(item);

        internal void ProcessControls()
        {
            if (Game.IsControlJustPressed(GTA.Control.FrontendCancel))
            {
                Visible = false;
                return;
            }
            if (Items.Count == 0) { return; }
            if (Game.IsControlJustPressed(GTA.Control.FrontendDown)) { SelectedIndex = (SelectedIndex + 1) % Items.Count; }
            if (Game.IsControlJustPressed(GTA.Control.FrontendUp)) { SelectedIndex = (SelectedIndex + Items.Count - 1) % Items.Count; }
            if (Game.IsControlJustPressed(GTA.Control.FrontendLeft)) { SelectedItem.Move(-1); }
            if (Game.IsControlJustPressed(GTA.Control.FrontendRight)) { SelectedItem.Move(1); }
            if (Game.IsControlJustPressed(GTA.Control.FrontendAccept)) { SelectedItem.Activate(this); }
        }

        internal void PrintIfChanged()
        {
            if (!Visible)
            {
                if (shown != null) { Host.Print("[menu] " + Title + " closed"); }
                shown = null;
                return;
            }
            string now = Title + ": " + string.Join(" | ", Items.Select((item, i) => i == SelectedIndex ? ">" + item.Text + "<" : item.Text));
            if (now != shown) { Host.Print("[menu] " + now); }
            shown = now;
        }
    }
}
