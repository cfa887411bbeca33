// Stand-in for the DevExpress WinForms bars, navigation and tab controls: popup menus become a ContextMenuStrip,
// bar items raise ItemClick, the accordion is a column of buttons, the fluent form title bar shows its title
// items, the tab control is a TabControl. Only members this repo uses.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        string caption = "";
        internal event Action Degisti;
        public string Caption { get => caption; set { caption = value ?? ""; Degisti?.Invoke(); } }
        public string Name { get; set; }
        public int Id { get; set; }
        public bool Enabled { get; set; } = true;
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public BarManager Manager { get; set; }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => Tikla(null);
        internal void Tikla(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.Tiklandi(e);
        }
    }
    public class BarButtonItem : BarItem { }
    public class BarStaticItem : BarItem { }
    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        public void AddRange(LinkPersistInfo[] links) { foreach (var l in links) Add(l); }
    }
    public class BarItems : Collection<BarItem>
    {
        readonly BarManager sahip;
        internal BarItems(BarManager m) { sahip = m; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BarItem item) { if (sahip != null) item.Manager = sahip; base.InsertItem(index, item); }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarItems Items { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal void Tiklandi(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    // Shown as a ContextMenuStrip built from its links each time it opens.
    public class PopupMenu : Component, ISupportInitialize
    {
        ContextMenuStrip menu;
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public BarManager Manager { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        /// <summary>
        /// This stub builds a new list from LinksPersistInfo on each read, so adding links to it
        /// changes nothing, whereas in DevExpress ItemLinks is the menu's own live link collection.
        /// </summary>
        public List<BarItemLink> ItemLinks => LinksPersistInfo.Select(l => new BarItemLink(l.Item, l.BeginGroup)).ToList();
        public void ShowPopup(Point screenPoint)
        {
            menu?.Dispose();
            menu = new ContextMenuStrip();
            foreach (var link in ItemLinks)
            {
                if (link.BeginGroup && menu.Items.Count > 0) menu.Items.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(link.Item.Caption, link.Item.ImageOptions.Image) { Enabled = link.Item.Enabled, Name = link.Item.Name };
                var l = link;
                mi.Click += (s, e) => l.Item.Tikla(l);
                menu.Items.Add(mi);
            }
            menu.Show(screenPoint);
        }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonPage : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ElementStyle { Group, Item }
    public enum ScrollBarMode { Default, Auto, Touch, Hidden }
    public enum AccordionControlViewType { Standard, HamburgerMenu }

    public class AccordionElementAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }
    public class AccordionControlElementCollection : Collection<AccordionControlElement>
    {
        internal event Action Degisti;
        public void AddRange(AccordionControlElement[] elements) { foreach (var e in elements) Items.Add(e); Degisti?.Invoke(); }
        protected override void InsertItem(int index, AccordionControlElement item) { base.InsertItem(index, item); Degisti?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Degisti?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Degisti?.Invoke(); }
    }
    public class AccordionControlElement : Component
    {
        string text = ""; bool acik, gorunur = true;
        internal event Action Degisti;
        public AccordionControlElement() { Elements.Degisti += () => Degisti?.Invoke(); }
        public AccordionControlElement(ElementStyle style) : this() { Style = style; }
        public AccordionControlElementCollection Elements { get; } = new AccordionControlElementCollection();
        public string Name { get; set; }
        public string Text { get => text; set { text = value ?? ""; Degisti?.Invoke(); } }
        public bool Expanded { get => acik; set { acik = value; Degisti?.Invoke(); } }
        public bool Visible { get => gorunur; set { gorunur = value; Degisti?.Invoke(); } }
        public ElementStyle Style { get; set; }
        public int Height { get; set; }
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public AccordionElementAppearance Appearance { get; } = new AccordionElementAppearance();
        public event EventHandler Click;
        internal void Tikla() => Click?.Invoke(this, EventArgs.Empty);
    }

    // A column of buttons: an Item raises its Click, a Group opens or closes its children.
    public class AccordionControl : Panel, ISupportInitialize
    {
        bool init;
        readonly HashSet<AccordionControlElement> izlenen = new HashSet<AccordionControlElement>();
        public AccordionControl() { AutoScroll = true; BackColor = SystemColors.ControlLight; Elements.Degisti += Kur; }
        public AccordionControlElementCollection Elements { get; }= new AccordionControlElementCollection();
        public ScrollBarMode ScrollBarMode { get; set; }
        /// <summary>
        /// ViewType and ScrollBarMode are only stored in this stub and change nothing, whereas in
        /// DevExpress HamburgerMenu changes how the accordion is laid out and shown.
        /// </summary>
        public AccordionControlViewType ViewType { get; set; }
        public void BeginInit() => init = true;
        public void EndInit() { init = false; Kur(); }
        void Kur()
        {
            if (init) return;
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            int y = 0;
            Ekle(Elements, 0, ref y);
            ResumeLayout();
        }
        void Ekle(IEnumerable<AccordionControlElement> els, int girinti, ref int y)
        {
            foreach (var el in els.Where(e => e.Visible))
            {
                if (izlenen.Add(el)) el.Degisti += () => { if (!IsDisposed) BeginInvokeKur(); };
                bool grup = el.Style == ElementStyle.Group;
                // Of the element appearances, this stub applies only Appearance.Normal.Font;
                // DevExpress also draws the Hovered and Pressed appearances and the other Normal
                // settings.
                var b = new Button
                {
                    Text = new string(' ', girinti * 3) + (grup ? (el.Expanded ? "▾ " : "▸ ") : "") + el.Text,
                    TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, Location = new Point(0, y),
                    Size = new Size(ClientSize.Width, el.Height > 0 ? el.Height : 32), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                    Font = el.Appearance.Normal.Font ?? Font, Image = el.ImageOptions.Image, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText
                };
                b.FlatAppearance.BorderSize = 0;
                var e2 = el;
                b.Click += (s, e) => { if (grup) e2.Expanded = !e2.Expanded; else e2.Tikla(); };
                Controls.Add(b);
                y += b.Height;
                if (grup && el.Expanded) Ekle(el.Elements, girinti + 1, ref y);
            }
        }
        void BeginInvokeKur() { if (IsHandleCreated) BeginInvoke(new Action(Kur)); else Kur(); }
    }
}

namespace DevExpress.XtraBars.FluentDesignSystem
{
    public class FluentDesignForm : XtraForm
    {
        public FluentDesignFormContainer ControlContainer { get; set; }
        public FluentDesignFormControl FluentDesignFormControl { get; set; }
        public Control NavigationControl { get; set; }
    }
    public class FluentDesignFormContainer : Panel { }
    public class FluentFormDefaultManager : BarManager
    {
        public FluentFormDefaultManager() { }
        public FluentFormDefaultManager(IContainer container) : base(container) { }
        public bool DockingEnabled { get; set; }
    }
    public class TitleLinks : Collection<BarItem>
    {
        internal event Action Degisti;
        protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); item.Degisti += () => Degisti?.Invoke(); Degisti?.Invoke(); }
    }
    // The title bar: shows the captions of its title items.
    public class FluentDesignFormControl : Control, ISupportInitialize
    {
        readonly Label etiket = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(8, 0, 0, 0) };
        public FluentDesignFormControl()
        {
            Dock = DockStyle.Top; Height = 31; BackColor = SystemColors.ActiveCaption;
            etiket.Font = new Font(Font.FontFamily, 10f, FontStyle.Bold);
            Controls.Add(etiket);
            Items = new BarItems(null);
            // This stub shows the title items only as joined caption text, so clicking them raises
            // no ItemClick, whereas in DevExpress they are clickable bar items in the title bar.
            TitleItemLinks.Degisti += () => Dx.Ui(this, () => etiket.Text = string.Join("   ", TitleItemLinks.Select(i => i.Caption)));
        }
        public FluentDesignForm FluentDesignForm { get; set; }
        public BarManager Manager { get; set; }
        public BarItems Items { get; }
        public TitleLinks TitleItemLinks { get; } = new TitleLinks();
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
