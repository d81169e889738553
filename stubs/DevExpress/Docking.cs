// Stand-in for the DevExpress WinForms suite, docking part (DevExpress.XtraBars.Docking): dock panels are Panels
// docked at their side of the form with a caption strip, an auto-hide container is a collapsed strip that opens its
// panel when clicked, and panels docked as tabs share a TabControl. Written from 006's callers (MainForm), sitting on
// System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>Where a panel docks; the values line up with DockStyle (Float is None).</summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public enum DockVisibility { Visible, Hidden, AutoHide }

    /// <summary>Where a tab container shows its tabs; the values line up with TabAlignment.</summary>
    public enum TabsPosition { Top, Bottom, Left, Right }

    public delegate void DockPanelCancelEventHandler(object sender, DockPanelCancelEventArgs e);

    public class DockPanelCancelEventArgs : CancelEventArgs
    {
        public DockPanelCancelEventArgs(DockPanel panel) { Panel = panel; }
        public DockPanel Panel { get; }
    }

    public class DockPanelOptions
    {
        public bool ShowCloseButton { get; set; } = true;
    }

    /// <summary>
    /// Keeps the form's panels and auto-hide containers. The panels lay themselves out through WinForms docking in the
    /// order the Designer adds them to the form, so the manager has nothing more to arrange.
    /// </summary>
    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }

        public ContainerControl Form { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public List<string> TopZIndexControls { get; } = new List<string>();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The client area of a dock panel, filling it below the caption.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>
    /// A strip along the form's edge for auto-hidden panels: it shows the panel's caption, and a click on it opens the
    /// panel beside the strip or closes it again.
    /// </summary>
    public class AutoHideContainer : Panel
    {
        const int Strip = 23;

        public AutoHideContainer() { SetStyle(ControlStyles.ResizeRedraw, true); }

        bool Vertical { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }

        DockPanel Panel { get { return Controls.OfType<DockPanel>().FirstOrDefault(); } }

        Rectangle StripBounds
        {
            get
            {
                if (Dock == DockStyle.Right) return new Rectangle(Width - Strip, 0, Strip, Height);
                if (Dock == DockStyle.Bottom) return new Rectangle(0, Height - Strip, Width, Strip);
                return Vertical ? new Rectangle(0, 0, Strip, Height) : new Rectangle(0, 0, Width, Strip);
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            Padding = new Padding(Dock == DockStyle.Left ? Strip : 0, Dock == DockStyle.Top ? Strip : 0,
                Dock == DockStyle.Right ? Strip : 0, Dock == DockStyle.Bottom ? Strip : 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Panel == null) return;
            Rectangle r = StripBounds;
            if (Vertical)
            {
                // Caption written downwards along the strip.
                e.Graphics.TranslateTransform(r.Right, r.Top);
                e.Graphics.RotateTransform(90);
                r = new Rectangle(0, 0, r.Height, r.Width);
            }
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center })
                e.Graphics.DrawString(Panel.Text, Font, SystemBrushes.ControlText, new RectangleF(r.X + 4, r.Y, r.Width - 4, r.Height), format);
            e.Graphics.ResetTransform();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            DockPanel panel = Panel;
            if (panel == null || !StripBounds.Contains(e.Location)) return;
            panel.Visible = !panel.Visible;
            int size = Strip + (panel.Visible ? (Vertical ? panel.Width : panel.Height) : 0);
            if (Vertical) Width = size; else Height = size;
        }
    }

    /// <summary>
    /// A dockable panel: a Panel docked at its DockingStyle side with a caption strip (and a close box when
    /// Options.ShowCloseButton). A panel that holds others as tabs (made by DockAsTab / AddPanel) shows a TabControl
    /// instead, one page per panel.
    /// </summary>
    public class DockPanel : Panel
    {
        const int CaptionHeight = 20;
        DockingStyle dock;
        DockVisibility visibility;
        TabsPosition tabsPosition = TabsPosition.Bottom;
        TabControl tabs;        // set when this panel holds others as tabs
        DockPanel container;    // the tab-holding panel this one is a page of

        public DockPanel()
        {
            Padding = new Padding(0, CaptionHeight, 0, 0);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public new DockingStyle Dock { get { return dock; } set { dock = value; base.Dock = (DockStyle)value; } }
        public bool FloatVertical { get; set; }
        public Size FloatSize { get; set; }
        public Guid ID { get; set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public bool Tabbed { get; set; }
        public DockPanel ParentPanel { get { return container; } }

        public TabsPosition TabsPosition
        {
            get { return tabsPosition; }
            set { tabsPosition = value; if (tabs != null) tabs.Alignment = (TabAlignment)value; }
        }

        /// <summary>An auto-hidden panel starts closed; its AutoHideContainer opens it.</summary>
        public DockVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; Visible = value == DockVisibility.Visible; }
        }

        /// <summary>Raised when the close box is clicked; unless cancelled, the panel is then taken out.</summary>
        public event DockPanelCancelEventHandler ClosingPanel;

        /// <summary>A new panel, as a tab of this one's tab container (which is made if there is none yet).</summary>
        public DockPanel AddPanel()
        {
            DockPanel panel = new DockPanel();
            if (tabs != null) AddTab(panel); else panel.DockAsTab(this);
            return panel;
        }

        /// <summary>Puts this panel in a tab beside <paramref name="panel"/>, making a tab container in its place if needed.</summary>
        public void DockAsTab(DockPanel panel)
        {
            DockPanel host = panel.tabs != null ? panel : panel.container;
            if (host == null)
            {
                host = new DockPanel { Padding = Padding.Empty, Dock = panel.Dock, Size = panel.Size };
                host.tabs = new TabControl { Dock = DockStyle.Fill, Alignment = (TabAlignment)host.tabsPosition };
                host.Controls.Add(host.tabs);
                Control parent = panel.Parent;
                if (parent != null)
                {
                    int index = parent.Controls.GetChildIndex(panel);
                    parent.Controls.Add(host);
                    parent.Controls.SetChildIndex(host, index);
                }
                host.AddTab(panel);
            }
            if (container != host)
            {
                if (container != null) Detach(container, (TabPage)Parent);
                host.AddTab(this);
            }
        }

        void AddTab(DockPanel panel)
        {
            TabPage page = new TabPage(panel.Text);
            panel.container = this;
            panel.Dock = DockingStyle.Fill;
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }

        void Detach(DockPanel host, TabPage page)
        {
            container = null;
            if (host == null) { Parent?.Controls.Remove(this); return; }
            // Another page is selected first: Mono's TabControl shows no page when the selected one is removed.
            int index = host.tabs.TabPages.IndexOf(page);
            if (host.tabs.SelectedIndex == index && host.tabs.TabCount > 1) host.tabs.SelectedIndex = index > 0 ? index - 1 : 1;
            host.tabs.TabPages.Remove(page);
            page.Controls.Remove(this);
            page.Dispose();
        }

        public new void Show()
        {
            Visible = true;
            if (container != null) container.tabs.SelectedTab = (TabPage)Parent;
        }

        public void Close()
        {
            DockPanel host = container;
            TabPage page = Parent as TabPage;
            DockPanelCancelEventArgs e = new DockPanelCancelEventArgs(this);
            ClosingPanel?.Invoke(this, e);
            if (!e.Cancel) Detach(host, page);
        }

        Rectangle CloseBox { get { return new Rectangle(Width - 20, 2, 16, 16); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (container != null) Parent.Text = Text;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (tabs != null) return;
            e.Graphics.FillRectangle(SystemBrushes.InactiveCaption, 0, 0, Width, CaptionHeight);
            using (StringFormat format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                e.Graphics.DrawString(Text, Font, SystemBrushes.InactiveCaptionText, new RectangleF(4, 0, Width - 28, CaptionHeight), format);
            if (!Options.ShowCloseButton) return;
            Rectangle box = CloseBox;
            box.Inflate(-4, -4);
            e.Graphics.DrawLine(SystemPens.InactiveCaptionText, box.Left, box.Top, box.Right, box.Bottom);
            e.Graphics.DrawLine(SystemPens.InactiveCaptionText, box.Left, box.Bottom, box.Right, box.Top);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (tabs == null && Options.ShowCloseButton && CloseBox.Contains(e.Location)) Close();
        }
    }
}
