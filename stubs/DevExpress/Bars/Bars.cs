// Stand-in for DevExpress WinForms (stubs/DevExpress): DevExpress.XtraBars. Bars are WinForms ToolStrips docked
// in the manager's BarDockControls (or in its Form), items are ToolStrip items, sub-items and popup menus are drop-downs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    #region Enums, events

    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    public enum BarItemLinkAlignment { Default, Left, Right }
    [Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16, DropDownKeyTip = 32 }
    public enum BarStaticItemSize { None, Content, Spring }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; private set; }
        public BarItemLink Link { get; private set; }
    }

    #endregion

    #region BarManager

    public class BarManager : Component, ISupportInitialize
    {
        private Control vrcForm;
        private int vrcInit;
        internal readonly List<PopupMenu> vrcPopupy = new List<PopupMenu>();

        public BarManager()
        {
            Bars = new Bars(this);
            Items = new BarManagerItems(this);
            DockControls = new BarDockControls(this);
        }

        public BarManager(IContainer vrpKontener) : this() { if (vrpKontener != null) vrpKontener.Add(this); }

        public Bars Bars { get; private set; }
        public BarManagerItems Items { get; private set; }
        public BarDockControls DockControls { get; private set; }
        public object Images { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public object Controller { get; set; }
        /// <summary>
        /// AllowCustomization and AllowQuickCustomization are only stored in this stub. No
        /// customization window or quick-customization menu exists, unlike DevExpress, where these
        /// properties turn those features on.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }

        public Control Form
        {
            get { return vrcForm; }
            set { vrcForm = value; if (!Inicjalizacja) Zastosuj(); }
        }

        public event ItemClickEventHandler ItemClick;

        internal bool Inicjalizacja { get { return vrcInit > 0; } }

        public void BeginInit() { vrcInit++; }

        public void EndInit()
        {
            if (vrcInit > 0) vrcInit--;
            if (vrcInit == 0) Zastosuj();
        }

        public void ForceInitialize() { Zastosuj(); }

        internal void PodniesKlik(ItemClickEventArgs e) { if (ItemClick != null) ItemClick(this, e); }

        internal IEnumerable<LinkiWlasciciela> Wlasciciele()
        {
            foreach (Bar b in Bars) yield return b.vrcLinki;
            foreach (BarSubItem s in Items.OfType<BarSubItem>().ToList()) yield return s.vrcLinki;
            foreach (PopupMenu p in vrcPopupy) yield return p.vrcLinki;
        }

        /// <summary>Applies pending LinksPersistInfo, rebuilds every view and places the bars.</summary>
        internal void Zastosuj()
        {
            foreach (LinkiWlasciciela l in Wlasciciele().ToList()) l.Zastosuj();
            foreach (BarSubItem s in Items.OfType<BarSubItem>().ToList()) s.OdswiezWidoki();
            foreach (Bar b in Bars) b.Zbuduj();
            UlozPaski();
        }

        internal Image Obraz(int vrpIndeks)
        {
            // Only an ImageCollection supplies images here, so an ImageList assigned to Images
            // gives every ImageIndex a null image. DevExpress also accepts an ImageList for
            // Images.
            DevExpress.Utils.ImageCollection lKolekcja = Images as DevExpress.Utils.ImageCollection;
            if (lKolekcja == null || vrpIndeks < 0 || vrpIndeks >= lKolekcja.Images.Count) return null;
            return lKolekcja.Images[vrpIndeks];
        }

        private static DockStyle Dok(BarDockStyle vrpStyl)
        {
            switch (vrpStyl)
            {
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                // None and Standalone fall through to Top, so such bars stack with the top bars.
                // In DevExpress a Standalone bar sits in a StandaloneBarDockControl and a None bar
                // floats in its own window.
                default: return DockStyle.Top;
            }
        }

        /// <summary>Puts each bar's strip into the dock control of its side (main menu first, status bar last).</summary>
        internal void UlozPaski()
        {
            if (vrcForm == null) return;
            var lKolejnosc = Bars.OrderBy(b => b == MainMenu ? 0 : b == StatusBar ? 2 : 1)
                .ThenBy(b => b.DockRow).ThenBy(b => b.DockCol).ToList();
            foreach (var lGrupa in lKolejnosc.GroupBy(b => Dok(b.DockStyle)))
            {
                BarDockControl lDok = DockControls.FirstOrDefault(d => d.Dock == lGrupa.Key);
                if (lDok != null) { lDok.Uloz(lGrupa.ToList()); continue; }
                foreach (Bar b in lGrupa)
                {
                    b.Pasek.Dock = lGrupa.Key;
                    if (b.Pasek.Parent != vrcForm) vrcForm.Controls.Add(b.Pasek);
                }
            }
            PrzeliczDoki();
        }

        internal void PrzeliczDoki() { foreach (BarDockControl d in DockControls) d.Przelicz(); }
    }

    public class Bars : Collection<Bar>
    {
        private readonly BarManager vrcManager;
        internal Bars(BarManager vrpManager) { vrcManager = vrpManager; }

        public Bar this[string vrpNazwa] { get { return this.FirstOrDefault(b => b.BarName == vrpNazwa); } }

        public void AddRange(Bar[] vrpPaski) { foreach (Bar b in vrpPaski) Add(b); }

        protected override void InsertItem(int index, Bar item)
        {
            base.InsertItem(index, item);
            item.Manager = vrcManager;
            if (!vrcManager.Inicjalizacja) vrcManager.Zastosuj();
        }

        protected override void RemoveItem(int index)
        {
            Bar b = this[index];
            base.RemoveItem(index);
            b.Manager = null;
            if (b.Pasek.Parent != null) b.Pasek.Parent.Controls.Remove(b.Pasek);
            vrcManager.PrzeliczDoki();
        }
    }

    public class BarManagerItems : Collection<BarItem>
    {
        private readonly BarManager vrcManager;
        internal BarManagerItems(BarManager vrpManager) { vrcManager = vrpManager; }

        public BarItem this[string vrpNazwa] { get { return this.FirstOrDefault(i => i.Name == vrpNazwa); } }

        public void AddRange(BarItem[] vrpElementy) { foreach (BarItem i in vrpElementy) Add(i); }

        protected override void InsertItem(int index, BarItem item)
        {
            base.InsertItem(index, item);
            item.Manager = vrcManager;
        }

        /// <summary>Removing an item from the manager removes its links everywhere.</summary>
        protected override void RemoveItem(int index)
        {
            BarItem lElement = this[index];
            base.RemoveItem(index);
            foreach (LinkiWlasciciela l in vrcManager.Wlasciciele().ToList()) l.UsunElement(lElement);
            lElement.Manager = null;
        }

        protected override void ClearItems() { while (Count > 0) RemoveAt(Count - 1); }
    }

    public class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager vrcManager;
        internal BarDockControls(BarManager vrpManager) { vrcManager = vrpManager; }

        protected override void InsertItem(int index, BarDockControl item)
        {
            base.InsertItem(index, item);
            item.Manager = vrcManager;
        }
    }

    public class DefaultBarAndDockingController : Component
    {
        public DefaultBarAndDockingController() { }
        public DefaultBarAndDockingController(IContainer vrpKontener) { if (vrpKontener != null) vrpKontener.Add(this); }
        /// <summary>
        /// The controller is only stored in this stub and changes no bar's look. In DevExpress a
        /// DefaultBarAndDockingController applies its appearance and paint style settings to the
        /// bars that use it.
        /// </summary>
        public object Controller { get; set; }
    }

    #endregion

    #region BarDockControl

    /// <summary>A docked strip holder whose height follows the visible bars in it.</summary>
    public class BarDockControl : Control
    {
        private readonly List<Bar> vrcPaski = new List<Bar>();

        // Hidden until a manager puts a visible bar in it (designer code also adds dock controls no manager uses).
        public BarDockControl() { TabStop = false; Visible = false; }

        public BarManager Manager { get; internal set; }

        internal void Uloz(List<Bar> vrpPaski)
        {
            SuspendLayout();
            foreach (Control c in Controls.OfType<ToolStrip>().Where(t => !vrpPaski.Any(b => b.Pasek == t)).ToList()) Controls.Remove(c);
            vrcPaski.Clear();
            vrcPaski.AddRange(vrpPaski);
            bool lPionowy = Dock == DockStyle.Left || Dock == DockStyle.Right;
            for (int i = 0; i < vrpPaski.Count; i++)
            {
                ToolStrip t = vrpPaski[i].Pasek;
                t.Dock = lPionowy ? DockStyle.Left : DockStyle.Top;
                if (t.Parent != this) Controls.Add(t);
                // Docking stacks the highest child index first, so the first bar gets the highest.
                Controls.SetChildIndex(t, vrpPaski.Count - 1 - i);
            }
            ResumeLayout(true);
            Przelicz();
        }

        internal void Przelicz()
        {
            int lRozmiar = 0;
            foreach (Bar b in vrcPaski)
                if (b.Visible && b.Pasek.Parent == this)
                    lRozmiar += (Dock == DockStyle.Left || Dock == DockStyle.Right) ? b.Pasek.Width : b.Pasek.Height;
            // Mono's X11 driver keeps a window's old size when asked for 0, so an empty dock is hidden instead.
            Visible = lRozmiar > 0;
            if (lRozmiar == 0) return;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) { if (Width != lRozmiar) Width = lRozmiar; }
            else if (Height != lRozmiar) Height = lRozmiar;
        }
    }

    #endregion

    #region Links

    public class LinkPersistInfo
    {
        public LinkPersistInfo() { Visible = true; }
        public LinkPersistInfo(BarItem item) : this() { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) : this(item) { BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle) : this(item)
        {
            UserDefine = userDefine; PaintStyle = paintStyle;
        }
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed,
            bool visible, int width, Image glyph, BarItemPaintStyle paintStyle, string keyTip = "", string dropDownKeyTip = "") : this(item)
        {
            UserDefine = userDefine; Caption = caption; BeginGroup = beginGroup; MostRecentlyUsed = mostRecentlyUsed; Visible = visible;
            Width = width; Glyph = glyph; PaintStyle = paintStyle; KeyTip = keyTip; DropDownKeyTip = dropDownKeyTip;
        }

        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefine { get; set; }
        public string Caption { get; set; }
        public bool MostRecentlyUsed { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public Image Glyph { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public string KeyTip { get; set; }
        public string DropDownKeyTip { get; set; }
    }

    /// <summary>LinksPersistInfo: takes effect right away, or at the manager's EndInit while it initializes.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly LinkiWlasciciela vrcWlasciciel;
        internal LinksInfo(LinkiWlasciciela vrpWlasciciel) { vrcWlasciciel = vrpWlasciciel; }

        public void AddRange(LinkPersistInfo[] vrpInfo) { foreach (LinkPersistInfo i in vrpInfo) Add(i); }

        protected override void InsertItem(int index, LinkPersistInfo item) { base.InsertItem(index, item); vrcWlasciciel.InfoZmienione(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); vrcWlasciciel.InfoZmienione(); }
        protected override void ClearItems() { base.ClearItems(); vrcWlasciciel.InfoZmienione(); }
        internal void UsunCicho(int vrpIndeks) { Items.RemoveAt(vrpIndeks); }
    }

    public class BarItemLink
    {
        private bool vrcVisible = true;

        internal BarItemLink(BarItem vrpItem, object vrpWlasciciel) { Item = vrpItem; Owner = vrpWlasciciel; }

        public BarItem Item { get; private set; }
        public object Owner { get; private set; }
        public Bar Bar { get { return Owner as Bar; } }
        public bool BeginGroup { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public string Caption { get { return Item.Caption; } }

        public bool Visible
        {
            get { return vrcVisible; }
            set { vrcVisible = value; Item.OdswiezStan(); }
        }
    }

    public class BarItemLinkCollection : ReadOnlyCollection<BarItemLink>
    {
        internal BarItemLinkCollection(IList<BarItemLink> vrpLista) : base(vrpLista) { }
    }

    /// <summary>The links of one owner (Bar, BarSubItem, PopupMenu) and their pending LinksPersistInfo.</summary>
    internal class LinkiWlasciciela
    {
        internal readonly List<BarItemLink> Lista = new List<BarItemLink>();
        internal readonly LinksInfo Info;
        internal readonly BarItemLinkCollection Linki;
        private readonly object vrcWlasciciel;
        private readonly Func<BarManager> vrcManager;
        private readonly Action vrcOdswiez;
        private bool vrcZmienione;

        internal LinkiWlasciciela(object vrpWlasciciel, Func<BarManager> vrpManager, Action vrpOdswiez)
        {
            vrcWlasciciel = vrpWlasciciel; vrcManager = vrpManager; vrcOdswiez = vrpOdswiez;
            Info = new LinksInfo(this);
            Linki = new BarItemLinkCollection(Lista);
        }

        private bool MoznaOdswiezyc { get { BarManager m = vrcManager(); return m != null && !m.Inicjalizacja; } }

        internal void InfoZmienione() { vrcZmienione = true; if (MoznaOdswiezyc) { Zastosuj(); vrcOdswiez(); } }

        internal BarItemLinkCollection Pobierz()
        {
            if (vrcZmienione && MoznaOdswiezyc) { Zastosuj(); vrcOdswiez(); }
            return Linki;
        }

        internal void Zastosuj()
        {
            if (!vrcZmienione) return;
            vrcZmienione = false;
            Lista.Clear();
            foreach (LinkPersistInfo i in Info)
            {
                if (i.Item == null) continue;
                // Only BeginGroup, Visible and PaintStyle are copied into the link. Caption,
                // Glyph, Width, KeyTip and UserDefine are ignored, so the link always shows its
                // item's own caption and image. In DevExpress, UserDefine flags let those link
                // values override the item's.
                Lista.Add(new BarItemLink(i.Item, vrcWlasciciel) { BeginGroup = i.BeginGroup, Visible = i.Visible, PaintStyle = i.PaintStyle });
            }
        }

        internal BarItemLink Dodaj(BarItem vrpItem, bool vrpGrupa)
        {
            Zastosuj();
            BarItemLink l = new BarItemLink(vrpItem, vrcWlasciciel) { BeginGroup = vrpGrupa };
            Lista.Add(l);
            if (MoznaOdswiezyc) vrcOdswiez();
            return l;
        }

        internal void UsunElement(BarItem vrpItem)
        {
            bool lInfo = false;
            for (int i = Info.Count - 1; i >= 0; i--) if (Info[i].Item == vrpItem) { Info.UsunCicho(i); lInfo = true; }
            if (Lista.RemoveAll(l => l.Item == vrpItem) > 0 || lInfo) { if (MoznaOdswiezyc) vrcOdswiez(); }
        }

        internal void Wyczysc() { Info.Clear(); Lista.Clear(); if (MoznaOdswiezyc) vrcOdswiez(); }
    }

    /// <summary>Builds ToolStrip items for links; each view keeps its link in Tag and is registered with its item.</summary>
    internal static class Widoki
    {
        internal static void Wyczysc(ToolStripItemCollection vrpKolekcja)
        {
            foreach (ToolStripItem v in vrpKolekcja.Cast<ToolStripItem>().ToList())
            {
                BarItemLink l = v.Tag as BarItemLink;
                if (l != null) l.Item.vrcWidoki.Remove(v);
                ToolStripDropDownItem dd = v as ToolStripDropDownItem;
                if (dd != null) Wyczysc(dd.DropDownItems);
            }
            vrpKolekcja.Clear();
        }

        internal static void Zbuduj(ToolStripItemCollection vrpKolekcja, IEnumerable<BarItemLink> vrpLinki, bool vrpMenu)
        {
            Wyczysc(vrpKolekcja);
            List<ToolStripItem> lLewe = new List<ToolStripItem>(), lPrawe = new List<ToolStripItem>();
            foreach (BarItemLink l in vrpLinki.ToList())
            {
                ToolStripItem v = l.Item.UtworzWidok(vrpMenu);
                v.Tag = l;
                l.Item.vrcWidoki.Add(v);
                l.Item.UstawWidok(v);
                bool lPrawy = !vrpMenu && l.Item.Alignment == BarItemLinkAlignment.Right;
                List<ToolStripItem> lCel = lPrawy ? lPrawe : lLewe;
                if (l.BeginGroup && lCel.Count > 0)
                {
                    // The separator is registered with the item too, so it hides along with it.
                    ToolStripSeparator s = new ToolStripSeparator { Alignment = lPrawy ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left, Tag = l };
                    l.Item.vrcWidoki.Add(s);
                    l.Item.UstawWidok(s);
                    lCel.Add(s);
                }
                if (lPrawy) v.Alignment = ToolStripItemAlignment.Right;
                lCel.Add(v);
            }
            // Right-aligned items are laid out from the right edge, so they go in reversed to keep their order.
            lPrawe.Reverse();
            foreach (ToolStripItem v in lLewe.Concat(lPrawe)) vrpKolekcja.Add(v);
        }
    }

    #endregion

    #region Bar

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        internal readonly LinkiWlasciciela vrcLinki;
        internal readonly ToolStrip Pasek;
        internal readonly List<Bar> vrcScalone = new List<Bar>();
        private Bar vrcScalonyW;
        private bool vrcVisible = true;
        private BarDockStyle vrcDockStyle = BarDockStyle.Top;

        public Bar()
        {
            vrcLinki = new LinkiWlasciciela(this, () => Manager, Zbuduj);
            Pasek = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, Stretch = true, TabStop = false };
            Pasek.SizeChanged += (s, e) => { if (Manager != null) Manager.PrzeliczDoki(); };
            OptionsBar = new BarOptions();
            BarName = "";
        }

        public Bar(BarManager vrpManager) : this() { if (vrpManager != null) vrpManager.Bars.Add(this); }

        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        /// <summary>
        /// CanDockStyle and OptionsBar are only stored in this stub. Bars cannot be dragged,
        /// floated, renamed or closed by the user, whereas DevExpress uses these settings to limit
        /// exactly those actions.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarOptions OptionsBar { get; private set; }
        public LinksInfo LinksPersistInfo { get { return vrcLinki.Info; } }
        public BarItemLinkCollection ItemLinks { get { return vrcLinki.Pobierz(); } }

        public string Text { get { return Pasek.Text; } set { Pasek.Text = value; } }

        public BarDockStyle DockStyle
        {
            get { return vrcDockStyle; }
            set { vrcDockStyle = value; if (Manager != null && !Manager.Inicjalizacja) Manager.UlozPaski(); }
        }

        public bool Visible
        {
            get { return vrcVisible; }
            set
            {
                vrcVisible = value;
                Pasek.Visible = value;
                if (Manager != null) Manager.PrzeliczDoki();
            }
        }

        public BarItemLink AddItem(BarItem vrpItem) { return vrcLinki.Dodaj(vrpItem, false); }
        public void AddItems(BarItem[] vrpItems) { foreach (BarItem i in vrpItems) AddItem(i); }

        /// <summary>Shows the other bar's links after this bar's own ones until UnMerge.</summary>
        public void Merge(Bar vrpPasek)
        {
            if (vrpPasek == null || vrpPasek == this || vrcScalone.Contains(vrpPasek)) return;
            vrpPasek.vrcLinki.Zastosuj();
            vrcScalone.Add(vrpPasek);
            vrpPasek.vrcScalonyW = this;
            Zbuduj();
        }

        public void UnMerge()
        {
            foreach (Bar b in vrcScalone) b.vrcScalonyW = null;
            vrcScalone.Clear();
            Zbuduj();
        }

        internal void Zbuduj()
        {
            // Merged links are simply appended after this bar's own links, in the order the bars
            // were merged. DevExpress merging also weighs each link's MergeType and MergeOrder,
            // which this stub does not have.
            Widoki.Zbuduj(Pasek.Items, vrcLinki.Lista.Concat(vrcScalone.SelectMany(b => b.vrcLinki.Lista)), false);
            if (vrcScalonyW != null) vrcScalonyW.Zbuduj();
            if (Manager != null) Manager.PrzeliczDoki();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Pasek.Dispose();
            base.Dispose(disposing);
        }
    }

    #endregion

    #region Items

    public class BarItem : Component
    {
        internal readonly List<ToolStripItem> vrcWidoki = new List<ToolStripItem>();
        private string vrcCaption = "";
        private BarItemVisibility vrcVisibility;
        private bool vrcEnabled = true;
        private Image vrcGlyph;
        private int vrcImageIndex = -1;
        private string vrcHint = "";

        public BarManager Manager { get; internal set; }
        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        public string Caption { get { return vrcCaption; } set { vrcCaption = value ?? ""; OdswiezStan(); } }
        public BarItemVisibility Visibility { get { return vrcVisibility; } set { vrcVisibility = value; OdswiezStan(); } }
        public bool Enabled { get { return vrcEnabled; } set { vrcEnabled = value; OdswiezStan(); } }
        public Image Glyph { get { return vrcGlyph; } set { vrcGlyph = value; OdswiezStan(); } }
        public int ImageIndex { get { return vrcImageIndex; } set { vrcImageIndex = value; OdswiezStan(); } }
        public string Hint { get { return vrcHint; } set { vrcHint = value ?? ""; OdswiezStan(); } }

        /// <summary>The links showing this item (one per bar, sub-item or popup).</summary>
        public BarItemLink[] Links { get { return vrcWidoki.Select(v => (BarItemLink)v.Tag).Distinct().ToArray(); } }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() { Klik(null); }

        internal virtual void Klik(BarItemLink vrpLink)
        {
            if (!vrcEnabled) return;
            ItemClickEventArgs e = new ItemClickEventArgs(this, vrpLink);
            if (ItemClick != null) ItemClick(this, e);
            if (Manager != null) Manager.PodniesKlik(e);
        }

        internal virtual ToolStripItem UtworzWidok(bool vrpMenu)
        {
            ToolStripItem v = vrpMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => Klik(v.Tag as BarItemLink);
            return v;
        }

        internal virtual void UstawWidok(ToolStripItem v)
        {
            BarItemLink l = v.Tag as BarItemLink;
            v.Available = vrcVisibility != BarItemVisibility.Never && vrcVisibility != BarItemVisibility.OnlyInCustomizing && (l == null || l.Visible);
            if (v is ToolStripSeparator) return;
            v.Text = vrcCaption;
            v.AutoToolTip = false;
            v.ToolTipText = vrcHint;
            v.Enabled = vrcEnabled;
            Image lObraz = vrcGlyph ?? (Manager != null ? Manager.Obraz(vrcImageIndex) : null);
            v.Image = lObraz;
            // BarItemPaintStyle is not consulted: any non-menu view shows both image and text when
            // an image exists, and text otherwise. In DevExpress a toolbar link with the Standard
            // paint style shows only the glyph when one is assigned.
            if (!(v is ToolStripMenuItem)) v.DisplayStyle = lObraz != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
        }

        internal void OdswiezStan() { foreach (ToolStripItem v in vrcWidoki.ToList()) UstawWidok(v); }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager vrpManager, string vrpCaption) { Caption = vrpCaption; if (vrpManager != null) vrpManager.Items.Add(this); }
    }

    public class BarCheckItem : BarItem
    {
        private bool vrcChecked;

        public BarCheckItem() { }
        public BarCheckItem(BarManager vrpManager, bool vrpChecked) { vrcChecked = vrpChecked; if (vrpManager != null) vrpManager.Items.Add(this); }

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return vrcChecked; }
            set
            {
                if (vrcChecked == value) return;
                vrcChecked = value;
                OdswiezStan();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        /// <summary>The check state toggles before ItemClick is raised.</summary>
        internal override void Klik(BarItemLink vrpLink)
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.Klik(vrpLink);
        }

        internal override void UstawWidok(ToolStripItem v)
        {
            base.UstawWidok(v);
            if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = vrcChecked;
            else if (v is ToolStripButton) ((ToolStripButton)v).Checked = vrcChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItem() { AutoSize = BarStaticItemSize.Content; TextAlignment = StringAlignment.Near; }

        public BarStaticItemSize AutoSize { get; set; }
        public int Width { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public int LeftIndent { get; set; }
        public int RightIndent { get; set; }

        internal override ToolStripItem UtworzWidok(bool vrpMenu) { return new ToolStripLabel(); }

        internal override void UstawWidok(ToolStripItem v)
        {
            base.UstawWidok(v);
            if (v is ToolStripSeparator) return;
            v.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            // Spring is treated like Content, so a springing static item keeps its text width
            // instead of filling the bar's free space as in DevExpress. LeftIndent and RightIndent
            // are also ignored in this stub.
            v.AutoSize = AutoSize != BarStaticItemSize.None || Width <= 0;
            if (!v.AutoSize) v.Width = Width;
        }
    }

    /// <summary>A drop-down (menu) of links; its views are rebuilt whenever the links change.</summary>
    public class BarSubItem : BarItem
    {
        internal readonly LinkiWlasciciela vrcLinki;

        public BarSubItem() { vrcLinki = new LinkiWlasciciela(this, () => Manager, OdswiezWidoki); }
        public BarSubItem(BarManager vrpManager, string vrpCaption) : this() { Caption = vrpCaption; if (vrpManager != null) vrpManager.Items.Add(this); }

        public LinksInfo LinksPersistInfo { get { return vrcLinki.Info; } }
        public BarItemLinkCollection ItemLinks { get { return vrcLinki.Pobierz(); } }

        public BarItemLink AddItem(BarItem vrpItem) { return vrcLinki.Dodaj(vrpItem, false); }
        public void AddItems(BarItem[] vrpItems) { foreach (BarItem i in vrpItems) AddItem(i); }
        public void ClearLinks() { vrcLinki.Wyczysc(); }

        internal override ToolStripItem UtworzWidok(bool vrpMenu)
        {
            ToolStripDropDownItem v = vrpMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            Widoki.Zbuduj(v.DropDownItems, vrcLinki.Lista, true);
            return v;
        }

        internal void OdswiezWidoki()
        {
            foreach (ToolStripDropDownItem v in vrcWidoki.OfType<ToolStripDropDownItem>().ToList())
                Widoki.Zbuduj(v.DropDownItems, vrcLinki.Lista, true);
        }
    }

    public class BarEditItem : BarItem
    {
        private object vrcEditValue;
        private bool vrcUstawianie;

        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return vrcEditValue; }
            set
            {
                if (Equals(vrcEditValue, value)) return;
                vrcEditValue = value;
                OdswiezStan();
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every BarEditItem becomes a plain text box, whatever RepositoryItem is set in Edit.
        /// DevExpress embeds the editor that the repository item describes, such as a combo box or
        /// date editor. Typed text here becomes a string EditValue, and an empty box gives null.
        /// </summary>
        internal override ToolStripItem UtworzWidok(bool vrpMenu)
        {
            ToolStripTextBox v = new ToolStripTextBox();
            v.TextChanged += (s, e) => { if (!vrcUstawianie) EditValue = v.Text.Length == 0 ? null : v.Text; };
            return v;
        }

        internal override void UstawWidok(ToolStripItem v)
        {
            vrcUstawianie = true;
            try
            {
                base.UstawWidok(v);
                if (v is ToolStripSeparator) return;
                v.ToolTipText = Caption;
                v.Text = Convert.ToString(vrcEditValue);
                if (Width > 0) { v.AutoSize = false; v.Width = Width; ((ToolStripTextBox)v).TextBox.MinimumSize = new Size(Width, 0); }
            }
            finally { vrcUstawianie = false; }
        }
    }

    #endregion

    #region PopupMenu

    /// <summary>ShowPopup shows the links as a ContextMenuStrip at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        internal readonly LinkiWlasciciela vrcLinki;
        private BarManager vrcManager;
        private ContextMenuStrip vrcMenu;

        public PopupMenu() { vrcLinki = new LinkiWlasciciela(this, () => vrcManager, () => { }); }
        public PopupMenu(IContainer vrpKontener) : this() { if (vrpKontener != null) vrpKontener.Add(this); }
        public PopupMenu(BarManager vrpManager) : this() { Manager = vrpManager; }

        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get { return vrcLinki.Info; } }
        public BarItemLinkCollection ItemLinks { get { return vrcLinki.Pobierz(); } }
        public bool Visible { get { return vrcMenu != null && vrcMenu.Visible; } }

        public BarManager Manager
        {
            get { return vrcManager; }
            set
            {
                if (vrcManager != null) vrcManager.vrcPopupy.Remove(this);
                vrcManager = value;
                if (value != null) value.vrcPopupy.Add(this);
            }
        }

        public BarItemLink AddItem(BarItem vrpItem) { return vrcLinki.Dodaj(vrpItem, false); }
        public void AddItems(BarItem[] vrpItems) { foreach (BarItem i in vrpItems) AddItem(i); }

        public void ShowPopup(Point vrpPunkt)
        {
            vrcLinki.Zastosuj();
            if (vrcMenu == null) vrcMenu = new ContextMenuStrip();
            Widoki.Zbuduj(vrcMenu.Items, vrcLinki.Lista, true);
            vrcMenu.Show(vrpPunkt);
        }

        public void HidePopup() { if (vrcMenu != null) vrcMenu.Close(); }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { Manager = null; if (vrcMenu != null) vrcMenu.Dispose(); }
            base.Dispose(disposing);
        }
    }

    #endregion
}

namespace DevExpress.XtraBars.Controls
{
    /// <summary>Only the namespace is used (Frm_Ustawienia's using directive).</summary>
    public class CustomControl : System.Windows.Forms.Control { }
}
