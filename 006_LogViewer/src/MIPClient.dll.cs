/*
 * Provides two WinForms controls for the log viewer. AutoSizeTextBox is a multiline text box that
 * recomputes its own height on each text change to fit its line count. It stops growing at
 * MaximumSize.Height and shows a vertical scroll bar there, and it selects all text on Ctrl+A.
 * BureauGridControl hosts a DevExpress grid whose master and detail views are bound through a
 * BindingSource typed to MIPCommon.Domain.Bureau, and it exposes that source to callers. As an
 * IErrorHandler it claims only SQL constraint-conflict errors and reports them for the current
 * row.
 */
namespace LogViewer
{
    public class AutoSizeTextBox : System.Windows.Forms.TextBox
    {
        private System.ComponentModel.IContainer components;

        public AutoSizeTextBox()
        {
            this.InitializeComponent();
            this.AttachHandlers();
        }

        /// <summary>
        /// Joins the given container first, so the container disposes this box along with its other
        /// components.
        /// </summary>
        public AutoSizeTextBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.AttachHandlers();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private void AttachHandlers()
        {
            // The box is made multiline here because the resize logic counts lines, and only a
            // multiline box can show more than one.
            this.Multiline = true;
            this.TextChanged += new System.EventHandler(this.OnTextChangedResize);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDownSelectAll);
        }

        private void OnKeyDownSelectAll(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl+A is ignored when ShortcutsEnabled is false, matching the box's other
            // shortcuts.
            if (this.ShortcutsEnabled)
            {
                if (e.Control)
                {
                    if (e.KeyCode == System.Windows.Forms.Keys.A)
                    {
                        this.SelectAll();
                    }
                }
            }
        }

        /// <summary>
        /// Example: with Font.Height 13, three lines of text and 4 pixels of border, y = 13*3 + 3 +
        /// 4 = 46. If MaximumSize.Height is 40, the box is set to 40 and scrolls.
        /// </summary>
        private void OnTextChangedResize(object sender, System.EventArgs args)
        {
            int e = 3;
            // The line index of the text's end plus one gives the line count, so empty text still
            // counts as one line.
            int m = this.GetLineFromCharIndex(this.TextLength) + 1;
            // Border height, the gap between outer and client height, is added so the client area
            // holds every line.
            int x = this.Height - this.ClientSize.Height;
            int y = this.Font.Height * m + e + x;
            // A MaximumSize height of zero means no cap, so the box grows without limit.
            if (this.MaximumSize.Height != 0)
            {
                if (y > this.MaximumSize.Height)
                {
                    this.Height = this.MaximumSize.Height;
                    // An existing horizontal bar is kept when the vertical one is added.
                    if (this.ScrollBars == System.Windows.Forms.ScrollBars.Horizontal || this.ScrollBars == System.Windows.Forms.ScrollBars.Both)
                    {
                        this.ScrollBars = System.Windows.Forms.ScrollBars.Both;
                    }
                    else
                    {
                        this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
                    }
                    return;
                }
            }
            // Below the cap every line fits, so all scroll bars, including a horizontal one, are
            // removed.
            this.Height = y;
            this.ScrollBars = System.Windows.Forms.ScrollBars.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
namespace LogViewer
{
    public class BureauGridControl : System.Windows.Forms.UserControl, IErrorHandler
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView detailView;
        private DevExpress.XtraGrid.Columns.GridColumn detailColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn detailColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn detailColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn detailColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn detailColumn5;
        private DevExpress.XtraGrid.Views.Grid.GridView mainView;
        private System.Windows.Forms.BindingSource bindingSource;
        private DevExpress.XtraGrid.Columns.GridColumn mainColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn mainColumn2;

        public BureauGridControl()
        {
            this.InitializeComponent();
        }

        public System.Windows.Forms.BindingSource DataBindingSource
        {
            get
            {
                return this.bindingSource;
            }
        }

        /// <summary>
        /// Returns true only for a SqlException numbered 547, SQL Server's constraint-conflict
        /// error, after showing a message built from the current Bureau row. Any other exception
        /// returns false, so the caller keeps handling it.
        /// </summary>
        public bool HandleError(System.Exception exception)
        {
            System.Data.SqlClient.SqlException e = exception as System.Data.SqlClient.SqlException;
            if (e == null || e.Number != 547)
            {
                return false;
            }
            System.Windows.Forms.MessageBox.Show(string.Format(StringTable.ReadString(86073), this.bindingSource.Current));
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid uses mainView as its master view, and detailView is the second registered view.
        /// The BeginInit and EndInit calls bracket the property changes so the grid, views and
        /// binding source apply them together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.mainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detailView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.detailColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.detailColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)this.gridControl).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.mainView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.detailView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).BeginInit();
            this.SuspendLayout();
            this.gridControl.DataSource = this.bindingSource;
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(0, 0);
            this.gridControl.MainView = this.mainView;
            this.gridControl.Name = StringTable.ReadString(86387);
            this.gridControl.Size = new System.Drawing.Size(743, 326);
            this.gridControl.TabIndex = 1;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
                                                      {
                                                      this.mainView,
                                                      this.detailView
                                                      });
            this.mainView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
                                           {
                                           this.mainColumn1,
                                           this.mainColumn2
                                           });
            this.mainView.GridControl = this.gridControl;
            this.mainView.Name = StringTable.ReadString(86416);
            this.mainView.OptionsBehavior.Editable = false;
            this.mainView.OptionsDetail.AllowZoomDetail = false;
            this.mainView.OptionsDetail.ShowDetailTabs = false;
            this.mainView.OptionsView.ShowGroupPanel = false;
            this.mainView.PaintStyleName = StringTable.ReadString(86457);
            this.detailView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.detailView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
                                             {
                                             this.detailColumn1,
                                             this.detailColumn2,
                                             this.detailColumn3,
                                             this.detailColumn4,
                                             this.detailColumn5
                                             });
            this.detailView.GridControl = this.gridControl;
            this.detailView.Name = StringTable.ReadString(86472);
            this.detailView.OptionsBehavior.Editable = false;
            this.detailView.OptionsView.ShowGroupPanel = false;
            this.detailView.PaintStyleName = StringTable.ReadString(86457);
            this.detailColumn1.Caption = StringTable.ReadString(81290);
            this.detailColumn1.FieldName = StringTable.ReadString(86511);
            this.detailColumn1.Name = StringTable.ReadString(86538);
            this.detailColumn1.Visible = true;
            this.detailColumn1.VisibleIndex = 1;
            this.detailColumn1.Width = 67;
            this.detailColumn2.Caption = StringTable.ReadString(81365);
            this.detailColumn2.FieldName = StringTable.ReadString(86571);
            this.detailColumn2.Name = StringTable.ReadString(86596);
            this.detailColumn2.Visible = true;
            this.detailColumn2.VisibleIndex = 0;
            this.detailColumn2.Width = 63;
            this.detailColumn3.Caption = StringTable.ReadString(81196);
            this.detailColumn3.FieldName = StringTable.ReadString(86627);
            this.detailColumn3.Name = StringTable.ReadString(86648);
            this.detailColumn3.Visible = true;
            this.detailColumn3.VisibleIndex = 2;
            this.detailColumn3.Width = 372;
            this.detailColumn4.Caption = StringTable.ReadString(86675);
            this.detailColumn4.FieldName = StringTable.ReadString(86694);
            this.detailColumn4.Name = StringTable.ReadString(86711);
            this.detailColumn4.Visible = true;
            this.detailColumn4.VisibleIndex = 3;
            this.detailColumn4.Width = 113;
            this.detailColumn5.Caption = StringTable.ReadString(86734);
            this.detailColumn5.FieldName = StringTable.ReadString(86755);
            this.detailColumn5.Name = StringTable.ReadString(86782);
            this.detailColumn5.Visible = true;
            this.detailColumn5.VisibleIndex = 4;
            this.detailColumn5.Width = 123;
            this.bindingSource.DataSource = typeof(MIPCommon.Domain.Bureau);
            this.mainColumn1.FieldName = StringTable.ReadString(13336);
            this.mainColumn1.Name = StringTable.ReadString(86815);
            this.mainColumn1.Visible = true;
            this.mainColumn1.VisibleIndex = 0;
            this.mainColumn2.FieldName = StringTable.ReadString(86830);
            this.mainColumn2.Name = StringTable.ReadString(86863);
            this.mainColumn2.OptionsColumn.FixedWidth = true;
            this.mainColumn2.Visible = true;
            this.mainColumn2.VisibleIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl);
            this.Name = StringTable.ReadString(86902);
            this.Size = new System.Drawing.Size(743, 326);
            ((System.ComponentModel.ISupportInitialize)this.gridControl).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.mainView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.detailView).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource).EndInit();
            this.ResumeLayout(false);
        }

        event System.EventHandler IErrorHandler.DataSourceChanged
        {
            add { this.DoubleClick += value; }
            remove { this.DoubleClick -= value; }
        }
    }
}
