/*
 * Shows a request's control actions as a vertical, full-width list of ActionControl rows separated
 * by Divider controls, and remembers the row that last received focus. Bind stores the request and
 * controller, then builds the list from the stored request. Context exposes the controller, and
 * ProductType is copied from the request. An empty action list replaces the list panel with a
 * centered label, and each layout pass of the list panel stretches every child to the panel's
 * width.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IXLAVO.SkyCommand.DTO;
using MIPCommon.STUMessages.IPFast;

// ReSharper disable once CheckNamespace
namespace LogViewer
{
    public partial class ControlActionsPanel : UserControl
    {
        #region Provate Fields

        private SkyPanelController _controller;
        private ActionControl _selectedAction;
        private StuActionRequest _request;

        private IPFastMessage.ProductType _productType;

        #endregion Provate Fields

        #region Constructor

        public ControlActionsPanel()
        {
            InitializeComponent();
        }
        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// LoadActions adds controls without clearing existing ones, so a second Bind appends
        /// another set of rows.
        /// </summary>
        public void Bind(StuActionRequest request, SkyPanelController controller)
        {
            _request = request;
            _controller = controller;
            LoadActions();
        }

        #endregion Public Methods

        #region Public Properties

        public SkyPanelController Context => _controller;

        public IPFastMessage.ProductType ProductType
        {
            get { return _productType; }
            private set { _productType = value; }
        }

        #endregion Public Properties

        #region Private Methods

        private void LoadActions()
        {
            // A null request leaves the panel empty and ProductType unchanged.
            if (_request == null)
            {
                return;
            }

            ProductType = _request.ProductType;

            if (_request.ControlActions.Count == 0)
            {
                var lbl = new Label
                {
                    Text = StringTable.ReadString(51085),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Dock = DockStyle.Fill
                };

                // The flow panel is removed so the docked label fills the control on its own.
                Controls.Remove(flowLayoutPanel1);
                Controls.Add(lbl);
                return;
            }

            // Suspending layout lets all additions share one layout pass, and the finally block
            // resumes layout even if a row constructor throws.
            flowLayoutPanel1.SuspendLayout();

            try
            {
                // A leading divider plus one after each row gives n actions n+1 dividers; 3
                // actions yield 7 children: divider, row, divider, row, divider, row, divider.
                var spacer = new Divider();
                spacer.TabStop = false;
                spacer.Margin = Padding.Empty;
                flowLayoutPanel1.Controls.Add(spacer);

                // Rows are ordered by Name, not by their order in the request.
                foreach (var action in _request.ControlActions.OrderBy(controlAction => controlAction.Name))
                {
                    var item = new ActionControl(this, action);
                    item.Enter += ActionControl_Enter;
                    item.Margin = Padding.Empty;

                    spacer = new Divider();
                    spacer.TabStop = false;
                    spacer.Margin = Padding.Empty;

                    flowLayoutPanel1.Controls.Add(item);
                    flowLayoutPanel1.Controls.Add(spacer);
                }
            }
            finally
            {
                flowLayoutPanel1.ResumeLayout();
            }
        }


        private void ActionControl_Enter(object sender, EventArgs e)
        {
            // The as cast yields null when the sender is not an ActionControl.
            _selectedAction = sender as ActionControl;
        }

        private void flowLayoutPanel1_Layout(object sender, LayoutEventArgs e)
        {
            if (flowLayoutPanel1.Controls.Count == 0)
            {
                return;
            }

            // The scroll bar width is reserved only while the panel reports its horizontal scroll
            // bar as visible.
            var vert = flowLayoutPanel1.HorizontalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0;

            foreach (Control control in flowLayoutPanel1.Controls)
            {
                // Margins are subtracted so a child plus its margins spans the display width; with
                // width 657, no reserved scroll bar and zero margins, each child becomes 657 wide.
                var increaseWidth = flowLayoutPanel1.DisplayRectangle.Width - vert - (control.Margin.Left + control.Margin.Right);

                if (control.Width != increaseWidth)
                {
                    control.Width = increaseWidth;
                }
            }
        }
        #endregion Private Methods
    }
}
