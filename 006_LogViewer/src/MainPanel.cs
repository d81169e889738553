using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// A wizard: shows one of its Pages at a time above a row of Back, Next and Cancel buttons.
    /// Next and Back raise the page's NextClick or BackClick and then turn to the page the handler
    /// named, or else to the next or previous page that is not skipped. Next with no page after it
    /// (or on a final page) closes the form with OK; Cancel closes it. Turning to a page enables
    /// the buttons again (Back only where a page lies behind), then raises the page's PageEntered,
    /// whose handler may disable them, and then PageChanged.
    /// </summary>
    public class MainPanel : UserControl
    {
        private readonly List<StatePanel> m_Pages = new List<StatePanel>();
        private readonly FlowLayoutPanel m_Navigation = new FlowLayoutPanel();
        private readonly Button m_Back = new Button();
        private readonly Button m_Next = new Button();
        private readonly Button m_Cancel = new Button();
        private StatePanel m_Page;
        private bool m_NavigationVisible = true;

        public event EventHandler PageChanged;

        public MainPanel()
        {
            m_Back.Text = "< Back";
            m_Next.Text = "Next >";
            m_Cancel.Text = "Cancel";
            m_Back.Click += delegate { Turn(false); };
            m_Next.Click += delegate { Turn(true); };
            m_Cancel.Click += delegate { FindForm()?.Close(); };
            m_Navigation.FlowDirection = FlowDirection.RightToLeft;
            m_Navigation.Dock = DockStyle.Bottom;
            m_Navigation.AutoSize = true;
            m_Navigation.Controls.AddRange(new Control[] { m_Cancel, m_Next, m_Back });
            Controls.Add(m_Navigation);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<StatePanel> Pages
        {
            get { return m_Pages; }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public StatePanel Page
        {
            get { return m_Page; }
            set
            {
                if (value == m_Page)
                    return;
                if (m_Page != null)
                    m_Page.Visible = false;
                m_Page = value;
                m_Page.Visible = true;
                m_Next.Text = m_Page.IsFinalPage ? "Finish" : "Next >";
                m_Back.Enabled = Step(m_Page, -1) != null;
                m_Next.Enabled = m_Cancel.Enabled = true;
                m_Page.RaisePageEntered();
                PageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public bool BackEnabled
        {
            get { return m_Back.Enabled; }
            set { m_Back.Enabled = value; }
        }

        public bool NextEnabled
        {
            get { return m_Next.Enabled; }
            set { m_Next.Enabled = value; }
        }

        public bool CancelEnabled
        {
            get { return m_Cancel.Enabled; }
            set { m_Cancel.Enabled = value; }
        }

        [DefaultValue(true)]
        public bool NavigationVisible
        {
            get { return m_NavigationVisible; }
            set { m_NavigationVisible = m_Navigation.Visible = value; }
        }

        public int NavigationPadding
        {
            get { return m_Navigation.Padding.All; }
            set { m_Navigation.Padding = new Padding(value); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (StatePanel page in m_Pages)
                page.Visible = page == m_Page;
            if (m_Page == null && Step(null, 1) != null)
                Page = Step(null, 1);
        }

        /// <summary>
        /// Keeps the button row last in Controls, so it docks first and the pages fill what is left.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != m_Navigation)
                m_Navigation.SendToBack();
        }

        private void Turn(bool forward)
        {
            MessageEventArgs e = new MessageEventArgs();
            if (forward)
                m_Page.RaiseNextClick(e);
            else
                m_Page.RaiseBackClick(e);
            StatePanel target = e.Page ?? (forward && m_Page.IsFinalPage ? null : Step(m_Page, forward ? 1 : -1));
            if (target != null)
            {
                Page = target;
            }
            else if (forward)
            {
                Form form = FindForm();
                form.DialogResult = DialogResult.OK;
                form.Close();
            }
        }

        /// <summary>The first page in that direction from the given one that is not skipped.</summary>
        private StatePanel Step(StatePanel from, int direction)
        {
            for (int i = m_Pages.IndexOf(from) + direction; i >= 0 && i < m_Pages.Count; i += direction)
            {
                if (!m_Pages[i].Skip)
                    return m_Pages[i];
            }
            return null;
        }
    }
}
