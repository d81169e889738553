// Stand-in for the DevExpress WinForms suite (not served by any registry), container part: tab control
// (DevExpress.XtraTab), layout control (DevExpress.XtraLayout, a plain stack of label + control) and navigation bar
// (DevExpress.XtraNavBar, stacked group panels), on System.Windows.Forms. Written from 006's callers.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraTab
{
    /// <summary>
    /// XtraTabControl sits on the WinForms tab control, and a page chosen during initialisation is
    /// applied at EndInit. LayoutControl works out item bounds in OnLayout, and OnPaint draws
    /// captions from the items placed there. NavBarControl lays out its headers and the active
    /// container in OnLayout and switches groups when a header is clicked. Items and groups learn
    /// their owner only during layout, so a caption set before the first layout does not repaint.
    /// </summary>
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage m_chosenPage;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The page shown. A page chosen before it is added is shown when initialisation ends.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { m_chosenPage = value; if (value != null && TabPages.Contains(value)) SelectedTab = value; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            if (m_chosenPage != null && TabPages.Contains(m_chosenPage)) SelectedTab = m_chosenPage;
        }
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        string m_text = "";
        internal LayoutControl Owner;

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;

        /// <summary>The caption shown beside the item; changing it lays the owning control out again.</summary>
        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? ""; Owner?.PerformLayout(); Owner?.Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A control with its caption to the left.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public Size TextSize { get; set; }
        internal Rectangle TextBounds { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public Utils.Padding Padding { get; set; }
        public bool AllowCustomizeChildren { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
    }

    /// <summary>
    /// Lays out the items of Root one under the other, each as its caption followed by its control stretched to the
    /// width; inner groups are stacked the same way inside their padding.
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize, IStyleController
    {
        const int Spacing = 4;
        LayoutControlGroup m_root;
        readonly List<LayoutControlItem> m_placed = new List<LayoutControlItem>();

        public bool AllowCustomizationMenu { get; set; }
        /// <summary>
        /// Root starts null here and nothing is laid out until it is assigned, whereas a DevExpress
        /// LayoutControl creates its root group itself.
        /// </summary>
        public LayoutControlGroup Root { get { return m_root; } set { m_root = value; PerformLayout(); } }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); Invalidate(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            m_placed.Clear();
            if (m_root == null) return;
            int top = m_root.Padding.Top;
            Place(m_root, m_root.Padding.Left, ref top, ClientSize.Width - m_root.Padding.Right);
        }

        /// <summary>
        /// Item Location and Size are never read: items are stacked in list order at full width,
        /// unlike DevExpress, which places each item by its position in the layout. Group borders
        /// and captions are not drawn either, whatever GroupBordersVisible or the group's Text
        /// says.
        /// </summary>
        void Place(LayoutControlGroup group, int left, ref int top, int right)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                item.Owner = this;
                LayoutControlGroup inner = item as LayoutControlGroup;
                if (inner != null)
                {
                    top += inner.Padding.Top;
                    Place(inner, left + inner.Padding.Left, ref top, right - inner.Padding.Right);
                    top += inner.Padding.Bottom;
                    continue;
                }
                LayoutControlItem controlItem = (LayoutControlItem)item;
                int height = controlItem.Control?.Height ?? controlItem.TextSize.Height;
                int textWidth = controlItem.TextVisible && controlItem.Text != ""
                    ? System.Math.Max(controlItem.TextSize.Width, TextRenderer.MeasureText(controlItem.Text, Font).Width) + Spacing : 0;
                controlItem.TextBounds = new Rectangle(left, top, textWidth, height);
                controlItem.Control?.SetBounds(left + textWidth, top, System.Math.Max(0, right - left - textWidth), height);
                m_placed.Add(controlItem);
                top += height + Spacing;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (LayoutControlItem item in m_placed)
                if (item.TextBounds.Width > 0)
                    TextRenderer.DrawText(e.Graphics, item.Text, Font, item.TextBounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }
}

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, LargeIconsText, SmallIconsText, LargeIconsList, SmallIconsList, ControlContainer }

    public class NavBarGroupControlContainer : Panel { }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>A group of the bar: a header with caption and image, and its control container below it.</summary>
    public class NavBarGroup : Component
    {
        string m_caption = "";
        Image m_smallImage;
        internal NavBarControl Owner;
        internal Rectangle HeaderBounds { get; set; }

        public string Name { get; set; }
        public string Caption { get { return m_caption; } set { m_caption = value ?? ""; Owner?.Invalidate(); } }
        public Image SmallImage { get { return m_smallImage; } set { m_smallImage = value; Owner?.Invalidate(); } }
        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarGroupStyle GroupStyle { get; set; }
    }

    /// <summary>
    /// Group headers stacked from the top; the active group's container opens under its header and the others are
    /// hidden. Clicking a header makes its group active. Unless docked to fill, the bar takes the height it needs.
    /// </summary>
    public class NavBarControl : Control, ISupportInitialize
    {
        const int HeaderHeight = 22;
        NavBarGroup m_activeGroup;

        public NavBarControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        public string ContentButtonHint { get; set; }

        public NavBarGroup ActiveGroup
        {
            get { return m_activeGroup; }
            set { m_activeGroup = value; PerformLayout(); Invalidate(); }
        }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); Invalidate(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = 0;
            foreach (NavBarGroup group in Groups)
            {
                group.Owner = this;
                group.HeaderBounds = new Rectangle(0, top, ClientSize.Width, HeaderHeight);
                top += HeaderHeight;
                if (group.ControlContainer == null) continue;
                group.ControlContainer.Visible = group == m_activeGroup;
                if (group != m_activeGroup) continue;
                group.ControlContainer.SetBounds(0, top, ClientSize.Width, group.GroupClientHeight);
                top += group.GroupClientHeight;
            }
            if (Groups.Count > 0 && Dock != DockStyle.Fill && Height != top) Height = top;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Font captionFont = new Font(Font, FontStyle.Bold))
                foreach (NavBarGroup group in Groups)
                {
                    Rectangle header = group.HeaderBounds;
                    e.Graphics.FillRectangle(SystemBrushes.ControlLight, header);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, header.X, header.Y, header.Width - 1, header.Height - 1);
                    int textLeft = 4;
                    if (group.SmallImage != null)
                    {
                        e.Graphics.DrawImage(group.SmallImage, header.X + 4, header.Y + (header.Height - 16) / 2, 16, 16);
                        textLeft += 20;
                    }
                    Rectangle text = new Rectangle(header.X + textLeft, header.Y, header.Width - textLeft, header.Height);
                    TextRenderer.DrawText(e.Graphics, group.Caption, captionFont, text, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (NavBarGroup group in Groups)
                if (group.HeaderBounds.Contains(e.Location)) ActiveGroup = group;
        }
    }
}
