// Stand-in for DevExpress WinForms (stubs/DevExpress): NavBarControl showing its groups as headers with their item links as buttons;
// a click raises the item's LinkClicked. Also the (unused) DevExpress.XtraLayout namespace.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarImage { Default, Large, Small }
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, SmallIconsList, LargeIconsList, ControlContainer }
    [Flags] public enum NavBarDragDrop { None = 0, Default = 1, AllowDrag = 2, AllowDrop = 4, AllowOuterDrop = 8 }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink vrpLink) { Link = vrpLink; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavElement : Component
    {
        string vrcOpis = "";
        internal event EventHandler Zmiana;
        protected void OnZmiana() { Zmiana?.Invoke(this, EventArgs.Empty); }
        public string Name { get; set; }
        public string Caption { get { return vrcOpis; } set { vrcOpis = value ?? ""; OnZmiana(); } }
        public string Hint { get; set; }
        public int LargeImageIndex { get; set; } = -1;
        public int SmallImageIndex { get; set; } = -1;
        public Image LargeImage { get; set; }
        public Image SmallImage { get; set; }
        public object Tag { get; set; }
    }

    public class NavBarItem : NavElement
    {
        bool vrcWidoczny = true, vrcDostepny = true;
        public event NavBarLinkEventHandler LinkClicked, LinkPressed;
        public bool Visible { get { return vrcWidoczny; } set { vrcWidoczny = value; OnZmiana(); } }
        public bool Enabled { get { return vrcDostepny; } set { vrcDostepny = value; OnZmiana(); } }
        internal void Klik(NavBarItemLink l)
        {
            LinkPressed?.Invoke(this, new NavBarLinkEventArgs(l));
            LinkClicked?.Invoke(this, new NavBarLinkEventArgs(l));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem vrpElement) { Item = vrpElement; }
        public NavBarItem Item { get; }
        public NavBarGroup Group { get; internal set; }
        public string Caption { get { return Item.Caption; } }
        public bool Visible { get { return Item.Visible; } }
        public void PerformClick() { if (Item.Enabled) Item.Klik(this); }
    }

    public class NavBarItemLinkCollection : List<NavBarItemLink>
    {
        readonly NavBarGroup vrcGrupa;
        internal NavBarItemLinkCollection(NavBarGroup g) { vrcGrupa = g; }
        public new NavBarItemLink Add(NavBarItemLink l) { l.Group = vrcGrupa; base.Add(l); vrcGrupa.Odswiez(); return l; }
        public NavBarItemLink Add(NavBarItem i) { return Add(new NavBarItemLink(i)); }
        public void AddRange(NavBarItemLink[] l) { foreach (var k in l) { k.Group = vrcGrupa; base.Add(k); } vrcGrupa.Odswiez(); }
    }

    public class NavBarGroup : NavElement
    {
        bool vrcRozwiniety = true, vrcWidoczna = true;
        public NavBarGroup() { ItemLinks = new NavBarItemLinkCollection(this); }
        public NavBarGroup(string vrpOpis) : this() { Caption = vrpOpis; }
        public NavBarItemLinkCollection ItemLinks { get; }
        public bool Expanded { get { return vrcRozwiniety; } set { vrcRozwiniety = value; OnZmiana(); } }
        public bool Visible { get { return vrcWidoczna; } set { vrcWidoczna = value; OnZmiana(); } }
        public NavBarImage GroupCaptionUseImage { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarControl NavBar { get; internal set; }
        internal void Odswiez() { OnZmiana(); }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        readonly NavBarControl vrcWlasciciel;
        internal NavBarGroupCollection(NavBarControl w) { vrcWlasciciel = w; }
        public new NavBarGroup Add(NavBarGroup g) { base.Add(g); vrcWlasciciel.Dolacz(g); return g; }
        public NavBarGroup Add() { return Add(new NavBarGroup()); }
        public void AddRange(NavBarGroup[] g) { foreach (var k in g) Add(k); }
        public NavBarGroup this[string vrpNazwa] { get { return Find(g => g.Name == vrpNazwa || g.Caption == vrpNazwa); } }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
        readonly NavBarControl vrcWlasciciel;
        internal NavBarItemCollection(NavBarControl w) { vrcWlasciciel = w; }
        public new NavBarItem Add(NavBarItem i) { base.Add(i); vrcWlasciciel.Dolacz(i); return i; }
        public void AddRange(NavBarItem[] i) { foreach (var k in i) Add(k); }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
        public bool ShowOverflowPanel { get; set; } = true;
        public bool ShowSplitter { get; set; } = true;
        public bool ShowExpandButton { get; set; } = true;
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        bool vrcInit;
        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public object LargeImages { get; set; }
        public object SmallImages { get; set; }
        public string ContentButtonHint { get; set; }
        public NavBarDragDrop DragDropFlags { get; set; }
        public object View { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event NavBarLinkEventHandler LinkClicked;

        internal void Dolacz(NavElement e)
        {
            if (e is NavBarGroup g) g.NavBar = this;
            if (e is NavBarItem i) i.LinkClicked += (s, a) => LinkClicked?.Invoke(this, a);
            e.Zmiana += (s, a) => Odswiez();
            Odswiez();
        }

        public void BeginInit() { vrcInit = true; }
        public void EndInit() { vrcInit = false; Odswiez(); }

        // Rebuilds the shown headers and links (Dock=Top controls added bottom-up).
        void Odswiez()
        {
            // This stub rebuilds its contents as real Label and Button child controls on each
            // change, and skips the rebuild between BeginInit and EndInit; DevExpress
            // NavBarControl instead paints its groups and links itself rather than hosting a child
            // control for each one.
            if (vrcInit) return;
            SuspendLayout();
            while (Controls.Count > 0) Controls[0].Dispose();
            var kolejne = new List<Control>();
            foreach (var g in Groups)
            {
                if (!g.Visible) continue;
                var naglowek = new Label
                {
                    Text = g.Caption, Name = "nbg_" + g.Name, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft,
                    BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, Font = new Font(Font, FontStyle.Bold)
                };
                var zg = g;
                naglowek.Click += (s, e) => { zg.Expanded = !zg.Expanded; ActiveGroup = zg; };
                kolejne.Add(naglowek);
                if (!g.Expanded) continue;
                foreach (var l in g.ItemLinks)
                {
                    if (!l.Item.Visible) continue;
                    bool duze = g.GroupStyle == NavBarGroupStyle.LargeIconsList || g.GroupStyle == NavBarGroupStyle.LargeIconsText || g.GroupStyle == NavBarGroupStyle.Default;
                    var kol = (duze ? LargeImages : SmallImages) as ImageCollection;
                    int idx = duze ? l.Item.LargeImageIndex : l.Item.SmallImageIndex;
                    var b = new Button
                    {
                        Text = l.Item.Caption, Name = "nbi_" + l.Item.Name, Dock = DockStyle.Top, Height = duze ? 64 : 26, FlatStyle = FlatStyle.Flat,
                        Enabled = l.Item.Enabled, Image = (duze ? l.Item.LargeImage : l.Item.SmallImage) ?? (kol != null ? kol.Images[idx] : null),
                        TextImageRelation = duze ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText, Tag = l
                    };
                    b.FlatAppearance.BorderSize = 0;
                    var zl = l;
                    b.Click += (s, e) => zl.PerformClick();
                    kolejne.Add(b);
                }
            }
            for (int k = kolejne.Count - 1; k >= 0; k--) Controls.Add(kolejne[k]);
            ResumeLayout(true);
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class BaseViewInfoRegistrator { public virtual string ViewName { get { return GetType().Name; } } }
    public class SkinNavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
    public class NavigationPaneViewInfoRegistrator : BaseViewInfoRegistrator { }
}

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// This stub is an empty Panel with no layout items and no automatic arrangement, unlike
    /// DevExpress LayoutControl, which positions its controls through layout items.
    /// </summary>
    public class LayoutControl : Panel { }
}
