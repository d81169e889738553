// Stand-in for the DevExpress WinForms suite, bars and ribbon part (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon):
// the ribbon is a ToolStrip built from its page groups, the application menu a drop-down button on it, and the
// ribbon status bar a StatusStrip. Written from 006's callers (MainForm), sitting on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; }
        public Guid Guid { get; }
    }

    /// <summary>The small and large image of an item; a change shows at once on every place the item is shown.</summary>
    public class BarItemImageOptions
    {
        readonly Action changed;
        Image image, largeImage;

        internal BarItemImageOptions(Action changed) { this.changed = changed; }
        public Image Image { get { return image; } set { image = value; changed(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; changed(); } }
    }

    /// <summary>
    /// A command shown through links (a ribbon group, the application menu, the status bar). Each link gets its own
    /// ToolStrip item; the caption, images, Enabled and Visibility are copied to all of them whenever they change.
    /// </summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        readonly List<ToolStripItem> views = new List<ToolStripItem>();

        public BarItem() { ImageOptions = new BarItemImageOptions(Refresh); }

        public string Name { get; set; } = "";
        public int Id { get; set; }
        public Guid CategoryGuid { get; set; }
        public string Description { get; set; } = "";
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public string Caption { get { return caption; } set { caption = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }

        public event ItemClickEventHandler ItemClick;

        /// <summary>A new ToolStrip item showing this item through a link: a menu entry, or a ribbon/status button.</summary>
        internal ToolStripItem CreateView(BarItemLink link, bool menu)
        {
            ToolStripItem view = NewView(menu);
            view.Tag = link;
            view.ImageScaling = menu ? ToolStripItemImageScaling.SizeToFit : ToolStripItemImageScaling.None;
            view.Click += (s, e) =>
            {
                // A bar item never takes the focus: the control that had it keeps it (Mono may have moved it away).
                ToolStripItem top = view;
                while (top.OwnerItem != null) top = top.OwnerItem;
                Control active = top.Owner?.FindForm();
                while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                    active = ((ContainerControl)active).ActiveControl;
                if (active != null && !active.Focused)
                    active.Focus();
                ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
            };
            views.Add(view);
            Update(view);
            return view;
        }

        protected virtual ToolStripItem NewView(bool menu)
        {
            return menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
        }

        internal void Refresh()
        {
            foreach (ToolStripItem view in views) Update(view);
        }

        void Update(ToolStripItem view)
        {
            BarItemLink link = (BarItemLink)view.Tag;
            bool large = link.Large && LargeGlyph != null;
            view.Text = caption;
            view.ToolTipText = Description;
            view.Image = large ? LargeGlyph : Glyph ?? LargeGlyph;
            view.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
            view.Enabled = enabled;
            view.Visible = visibility != BarItemVisibility.Never && link.GroupVisible;
        }
    }

    public class BarButtonItem : BarItem
    {
        public int GroupIndex { get; set; }
    }

    /// <summary>A caption (with an optional image) that is shown, not pressed; a label on the bar.</summary>
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }

        protected override ToolStripItem NewView(bool menu)
        {
            ContentAlignment align = TextAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
            return new ToolStripStatusLabel { TextAlign = align };
        }
    }

    /// <summary>The skin gallery; the stand-in has one look, so the gallery is kept but never shown.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGallery Gallery { get; } = new RibbonGallery();
    }

    /// <summary>One place where an item is shown.</summary>
    public class BarItemLink
    {
        internal bool Large;
        internal bool GroupVisible = true;

        public BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
    }

    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        internal Action<BarItemLink> Added;

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item) { BeginGroup = beginGroup };
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, BarItemLink item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }

    /// <summary>A menu of item links; shown by the control it is attached to (the ribbon's application button).</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        public string Name { get; set; } = "";
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonForm : Form
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; } = "";
    }

    public class RibbonGallery
    {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
    }

    public class RibbonPage
    {
        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonPageGroup
    {
        bool visible = true;
        internal readonly List<ToolStripItem> Separators = new List<ToolStripItem>();

        public string Name { get; set; } = "";
        public string Text { get; set; } = "";
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        /// <summary>Shows or hides the group's links (each still following its item's Visibility).</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                foreach (BarItemLink link in ItemLinks)
                {
                    link.GroupVisible = value;
                    link.Item.Refresh();
                }
                foreach (ToolStripItem separator in Separators) separator.Visible = value;
            }
        }
    }

    /// <summary>
    /// The ribbon, docked at the top of the form: one ToolStrip, built at EndInit, holding the application menu as a
    /// drop-down button and then every page group's links (a separator before each group and each begun group).
    /// </summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        // Mono's ToolStrip does not grow to fit an image above its text, so the strip gets a fixed height.
        readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, AutoSize = false };

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Controls.Add(strip);
        }

        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        public Bitmap ApplicationIcon { get; set; }
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public BarButtonItem ExpandCollapseItem { get; } = new BarButtonItem();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            strip.Items.Clear();
            if (ApplicationButtonDropDownControl != null)
            {
                ToolStripDropDownButton menu = new ToolStripDropDownButton(ApplicationIcon == null ? "Menu" : "", ApplicationIcon);
                menu.ImageScaling = ToolStripItemImageScaling.None;
                foreach (BarItemLink link in ApplicationButtonDropDownControl.ItemLinks)
                {
                    if (link.BeginGroup && menu.DropDownItems.Count > 0) menu.DropDownItems.Add(new ToolStripSeparator());
                    menu.DropDownItems.Add(link.Item.CreateView(link, true));
                }
                strip.Items.Add(menu);
            }
            foreach (RibbonPage page in Pages)
            {
                foreach (RibbonPageGroup group in page.Groups)
                {
                    AddSeparator(group);
                    foreach (BarItemLink link in group.ItemLinks)
                    {
                        if (link.BeginGroup) AddSeparator(group);
                        link.Large = true;
                        strip.Items.Add(link.Item.CreateView(link, false));
                    }
                }
            }
            Height = 25;
            foreach (ToolStripItem item in strip.Items)
                if (item.TextImageRelation == TextImageRelation.ImageAboveText && item.Image != null)
                    Height = Math.Max(Height, item.Image.Height + Font.Height + 14);
        }

        void AddSeparator(RibbonPageGroup group)
        {
            ToolStripSeparator separator = new ToolStripSeparator { Visible = group.Visible };
            group.Separators.Add(separator);
            strip.Items.Add(separator);
        }
    }

    /// <summary>The status bar: its links left to right, the Right-aligned ones after a spring.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        readonly ToolStripStatusLabel spring = new ToolStripStatusLabel { Spring = true };

        public RibbonStatusBar()
        {
            Items.Add(spring);
            ItemLinks.Added = link =>
            {
                ToolStripItem view = link.Item.CreateView(link, false);
                if (link.Item.Alignment == BarItemLinkAlignment.Right) Items.Add(view);
                else Items.Insert(Items.IndexOf(spring), view);
            };
        }

        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
