/*
 * Lets the user gather a list of units, tick which ones to include, and start a bulk "update
 * device time" command over a chosen communication path. The grid shows `_StuBindingSource`, and
 * `_stuBindingSourceDictionary` indexes the same items by ID so additions skip duplicates and
 * status events find their row. `UpdateDeviceTime` fills `_hshStuIDsUpdated` with the IDs to send
 * and shows `lblStatus`. `_bulkCommand_CommandStatus` updates each row's response and status as
 * results arrive, and hides the label once every pending ID has reported.
 */
using DevExpress.XtraGrid.Columns;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using MIPCommon.STUMessages.IPFast;
using DevExpress.XtraGrid.Views.Base;

namespace LogViewer
{
	public class BulkUpdateForm : Form
	{
		/// <summary>
		/// Set only by the constructor that takes a data source; `UpdateDeviceTime` needs it to
		/// create the bulk command.
		/// </summary>
		private IStuStateManager _stateManager;
		/// <summary>
		/// Created on the first update and reused afterwards, so its status handler is attached
		/// exactly once.
		/// </summary>
		private IBulkCommand _bulkCommand;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		private DevExpress.XtraGrid.Columns.GridColumn colSelect;
		private DevExpress.XtraGrid.Columns.GridColumn colStuNumber;
		private DevExpress.XtraGrid.Columns.GridColumn colStuName;
		private DevExpress.XtraGrid.Columns.GridColumn colCommandResponse;
		private DevExpress.XtraGrid.Columns.GridColumn colBulkCommandStatus;
		private DevExpress.XtraGrid.GridControl gridControl1;
		private System.Windows.Forms.BindingSource bindingSource;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Button btnSelect;
		private DevExpress.XtraEditors.LookUpEdit lookupEditSTUs;
		private System.Windows.Forms.BindingSource _STUBindingSource;
		private System.Windows.Forms.GroupBox grpUpdate;
		private System.Windows.Forms.Button btnUpdateDeviceTime;
		private System.Windows.Forms.GroupBox grpStus;
		private System.Windows.Forms.ComboBox cmbPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Label lblStatus;

		private BindingList<StuBulkItem> _StuBindingSource = new BindingList<StuBulkItem>();
		/// <summary>
		/// Kept in step with `_StuBindingSource`: every add and remove touches both, keyed by
		/// `StuID`.
		/// </summary>
		private Dictionary<Guid, StuBulkItem> _stuBindingSourceDictionary = new Dictionary<Guid, StuBulkItem>();
		/// <summary>
		/// IDs still awaiting a status event; `GetSTUIDs` refills it and returns this same list,
		/// not a copy.
		/// </summary>
		private List<Guid> _hshStuIDsUpdated = new List<Guid>();

		#region Construction
		/// <summary>
		/// Binds the grid to the item list, replacing the design-time type binding, and starts the
		/// path selector at its first entry.
		/// </summary>
		public BulkUpdateForm()
		{
			InitializeComponent();
			lblStatus.Visible = false;
			bindingSource.DataSource = _StuBindingSource;
			cmbPath.SelectedIndex = 0;
			if(!ProcessorSession.Instance.SessionUser.IsAdmin)
				cmbPath.Items.Remove("HDC Socket Server (AES)");
		}

		/// <summary>
		/// `this()` runs first, so the controls exist before the lookup list is bound to
		/// `dataSource`.
		/// </summary>
		public BulkUpdateForm(BindingList<STUSlim> dataSource, string path="") : this()
		{
			_stateManager = ProcessorSession.Instance.StateManager;
			_STUBindingSource.DataSource = dataSource;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The getter returns every listed unit, ticked or not. The setter rebuilds both
		/// collections with all items ticked; a duplicate ID in `value` makes `Dictionary.Add`
		/// throw.
		/// </summary>
		public List<STUSlim> SelectedStus
		{
			get
			{
				List<STUSlim> stus = new List<STUSlim>();
				foreach(var stuSlim in _StuBindingSource)
					stus.Add(stuSlim.Stu);
				return stus;
			}
			set
			{
				_StuBindingSource.Clear();
				_stuBindingSourceDictionary.Clear();
				foreach(var s in value)
				{
					var stuSlim = new StuBulkItem(s);
					stuSlim.Selected = true;
					_stuBindingSourceDictionary.Add(stuSlim.StuID, stuSlim);
					_StuBindingSource.Add(stuSlim);
				}
			}
		}

		#endregion

		#region EventHandlers
		private void SelectButtonClick(object sender, EventArgs e)
		{
			STUSlim stu = lookupEditSTUs.EditValue as STUSlim;
			if(stu == null)
				return;
			// Already listed units are ignored, which keeps the dictionary and list one-to-one.
			if(_stuBindingSourceDictionary.ContainsKey(stu.ID))
				return;
			var stuSlim = new StuBulkItem(stu);
			stuSlim.Selected = true;
			_stuBindingSourceDictionary.Add(stu.ID, stuSlim);
			_StuBindingSource.Add(stuSlim);
		}
		private void RemoveButtonClick(object sender, EventArgs e)
		{
			// Works on the grid's highlighted rows, not on the tick boxes.
			foreach(var stu in HighlightedStus)
			{
				var x = _stuBindingSourceDictionary.Remove(stu.StuID);
				var r = _StuBindingSource.Remove(stu);
			}
		}
		private void UpdateDeviceTimeButtonClick(object sender, EventArgs e)
		{
			UpdateDeviceTime();
		}

		private void TxtSTUKeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				//Without 'SuppressKeyPress', the text box will announce the key press and make a UI 'beep' each time the user hits the 'Enter' key.
				e.SuppressKeyPress = true;
				UpdateDeviceTime();
			}
		}

		/// <summary>
		/// Copies an edit to the tick column onto every other highlighted row, so one click ticks
		/// or unticks the whole selection.
		/// </summary>
		private void GridView1CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			if(e.Column != colSelect)
				return;
			int[] selectedRows = gridView1.GetSelectedRows();
			foreach(int rowHandle in selectedRows)
			{
				if(rowHandle != e.RowHandle)
					gridView1.SetRowCellValue(rowHandle, e.Column, e.Value);
			}
		}

		private void GridView1_DragObjectOver(object sender, DragObjectOverEventArgs e)
		{
			if(e.DropInfo.Index < 0)
				e.DropInfo.Valid = false;
		}

		/// <summary>
		/// Paints an icon for Fail, Success and InProgress; any other status is left to the default
		/// cell drawing.
		/// </summary>
		private void GridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if(e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
				return;
			if(e.Column != colBulkCommandStatus)
				return;
			if(!(e.CellValue is EBulkCommandStatus))
				return;
			var status = (EBulkCommandStatus) e.CellValue;
			Image image = null;
			switch(status)
			{
				case EBulkCommandStatus.Fail:
					image = IconResources.editdelete;
					break;
				case EBulkCommandStatus.Success:
					image = IconResources.ok;
					break;
				case EBulkCommandStatus.InProgress:
					image = IconResources.agt_fore_green;
					break;
			}
			if(image != null)
			{
				ImageStripRenderer.DrawCentered(e.Graphics, e.Bounds, image);
				e.Handled = true;
			}
		}

		private void _bulkCommand_CommandStatus(object sender, BulkCommandStatusArgs e)
		{
			// Events can arrive off the UI thread, so the call is re-posted to the form's thread
			// before touching rows or labels.
			if(InvokeRequired)
				BeginInvoke(new EventHandler<BulkCommandStatusArgs>(_bulkCommand_CommandStatus), sender, e);
			else
			{
				StuBulkItem stuSlimEx;
				if(_stuBindingSourceDictionary.TryGetValue(e.StuID, out stuSlimEx))
				{
					stuSlimEx.CommandResponse = e.Response;
					stuSlimEx.CommandStatus = e.CommandStatus;
				}
				// Removing the last pending ID hides the "in progress" label.
				if(_hshStuIDsUpdated.Count > 0)
				{
					bool result = _hshStuIDsUpdated.Remove(e.StuID);
					if(_hshStuIDsUpdated.Count == 0)
						lblStatus.Visible = false;
				}
			}
		}
		#endregion

		private StuBulkItem[] HighlightedStus
		{
			get
			{
				StuBulkItem[] returnValue = new StuBulkItem[0];
				int[] selectedRows = gridView1.GetSelectedRows();
				if(selectedRows.Length > 0)
				{
					returnValue = new StuBulkItem[selectedRows.Length];
					for(int i = 0; i < returnValue.Length; i++)
					{
						var s = gridView1.GetRow(selectedRows[i]) as StuBulkItem;
						returnValue[i] = s;
					}
				}
				return returnValue;
			}
		}

		/// <summary>
		/// Any exception while creating or starting the command is swallowed and only hides the
		/// status label.
		/// </summary>
		private void UpdateDeviceTime()
		{
			lblStatus.Visible = true;
			try
			{
				if(_bulkCommand == null)
				{
					_bulkCommand = _stateManager.CreateBulkCommand();
					_bulkCommand.CommandStatus += _bulkCommand_CommandStatus;
				}
				_bulkCommand.DestinationSTUs = GetSTUIDs();
				_bulkCommand.Path = GetPath();
				_bulkCommand.StartUpdateDeviceTime();
			}
			catch(Exception)
			{
				lblStatus.Visible = false;
			}
		}

		/// <summary>
		/// Adds only ticked items whose product type casts to 134; all others are left out of the
		/// command.
		/// </summary>
		private List<Guid> GetSTUIDs()
		{
			_hshStuIDsUpdated.Clear();
			foreach(StuBulkItem stu in _StuBindingSource)
			{
				if(stu.Selected)
				{
					if((int)stu.Stu.ProductType == 134)
						_hshStuIDsUpdated.Add(stu.StuID);
				}
			}
			return _hshStuIDsUpdated;
		}

		private IPFastMessage.Path GetPath()
		{
			int index = cmbPath.SelectedIndex;
			// With the shortened seven-minus-one list, indexes from 5 up shift by one: choosing
			// index 5 of six items becomes 6 and yields `PSTN_Direct`.
			if(cmbPath.Items.Count < 7 && index >= 5)
				index++;	//the admin-only entry is not in the list
			switch(index)
			{
				case 0:
					return IPFastMessage.Path.AllPaths;
				case 1:
					return IPFastMessage.Path.SKY_TUNNEL;
				case 2:
					return IPFastMessage.Path.TenBaseT;
				case 3:
					return IPFastMessage.Path.GPRS;
				case 4:
					return IPFastMessage.Path.HDLC_Serial;
				case 5:
					return IPFastMessage.Path.SMS;
				case 6:
					return IPFastMessage.Path.PSTN_Direct;
				default:
					return IPFastMessage.Path.AllPaths;
			}
		}

		/// <summary>
		/// Also releases the binding sources registered in `components`.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Grid columns bind by field name to `StuBulkItem` properties; `CellValueChanging` is
		/// routed to the tick-propagation handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkUpdateForm));
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colSelect = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStuNumber = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colStuName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colCommandResponse = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colBulkCommandStatus = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl();
			this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.btnRemove = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.btnSelect = new System.Windows.Forms.Button();
			this.lookupEditSTUs = new DevExpress.XtraEditors.LookUpEdit();
			this._STUBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.grpUpdate = new System.Windows.Forms.GroupBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmbPath = new System.Windows.Forms.ComboBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.btnUpdateDeviceTime = new System.Windows.Forms.Button();
			this.grpStus = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupEditSTUs.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._STUBindingSource)).BeginInit();
			this.grpUpdate.SuspendLayout();
			this.grpStus.SuspendLayout();
			this.SuspendLayout();
			//
			// gridView1
			//
			this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.colSelect,
				this.colStuNumber,
				this.colStuName,
				this.colCommandResponse,
				this.colBulkCommandStatus});
			this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(1226, 583, 208, 191);
			this.gridView1.GridControl = this.gridControl1;
			this.gridView1.Name = StringTable.ReadString(306);
			this.gridView1.OptionsCustomization.AllowFilter = false;
			this.gridView1.OptionsCustomization.AllowGroup = false;
			this.gridView1.OptionsMenu.EnableColumnMenu = false;
			this.gridView1.OptionsMenu.EnableFooterMenu = false;
			this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.DragObjectOver += new DevExpress.XtraGrid.Views.Base.DragObjectOverEventHandler(this.GridView1_DragObjectOver);
			this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.GridView1_CustomDrawCell);
			this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView1CellValueChanged);
			//
			// colSelect
			//
			this.colSelect.Caption = StringTable.ReadString(355);
			this.colSelect.FieldName = StringTable.ReadString(364);
			this.colSelect.Name = StringTable.ReadString(381);
			this.colSelect.OptionsColumn.FixedWidth = true;
			this.colSelect.OptionsFilter.AllowFilter = false;
			this.colSelect.Visible = true;
			this.colSelect.VisibleIndex = 0;
			this.colSelect.Width = 45;
			//
			// colStuNumber
			//
			this.colStuNumber.Caption = StringTable.ReadString(404);
			this.colStuNumber.FieldName = StringTable.ReadString(427);
			this.colStuNumber.Name = StringTable.ReadString(448);
			this.colStuNumber.OptionsColumn.AllowEdit = false;
			this.colStuNumber.OptionsColumn.AllowFocus = false;
			this.colStuNumber.OptionsColumn.FixedWidth = true;
			this.colStuNumber.OptionsColumn.ReadOnly = true;
			this.colStuNumber.OptionsFilter.AllowFilter = false;
			this.colStuNumber.Visible = true;
			this.colStuNumber.VisibleIndex = 1;
			this.colStuNumber.Width = 76;
			//
			// colStuName
			//
			this.colStuName.Caption = StringTable.ReadString(475);
			this.colStuName.FieldName = StringTable.ReadString(492);
			this.colStuName.Name = StringTable.ReadString(507);
			this.colStuName.OptionsColumn.AllowEdit = false;
			this.colStuName.OptionsColumn.AllowFocus = false;
			this.colStuName.OptionsColumn.FixedWidth = true;
			this.colStuName.OptionsColumn.ReadOnly = true;
			this.colStuName.OptionsFilter.AllowFilter = false;
			this.colStuName.Visible = true;
			this.colStuName.VisibleIndex = 2;
			this.colStuName.Width = 116;
			//
			// colCommandResponse
			//
			this.colCommandResponse.Caption = StringTable.ReadString(528);
			this.colCommandResponse.FieldName = StringTable.ReadString(545);
			this.colCommandResponse.Name = StringTable.ReadString(576);
			this.colCommandResponse.OptionsColumn.AllowEdit = false;
			this.colCommandResponse.OptionsColumn.AllowFocus = false;
			this.colCommandResponse.OptionsColumn.ReadOnly = true;
			this.colCommandResponse.OptionsFilter.AllowFilter = false;
			this.colCommandResponse.Visible = true;
			this.colCommandResponse.VisibleIndex = 3;
			this.colCommandResponse.Width = 384;
			//
			// colBulkCommandStatus
			//
			this.colBulkCommandStatus.Caption = StringTable.ReadString(613);
			this.colBulkCommandStatus.FieldName = StringTable.ReadString(626);
			this.colBulkCommandStatus.Name = StringTable.ReadString(653);
			this.colBulkCommandStatus.OptionsColumn.AllowEdit = false;
			this.colBulkCommandStatus.OptionsColumn.AllowFocus = false;
			this.colBulkCommandStatus.OptionsColumn.FixedWidth = true;
			this.colBulkCommandStatus.OptionsFilter.AllowFilter = false;
			this.colBulkCommandStatus.Visible = true;
			this.colBulkCommandStatus.VisibleIndex = 4;
			this.colBulkCommandStatus.Width = 56;
			//
			// gridControl1
			//
			this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl1.DataSource = this.bindingSource;
			this.gridControl1.Location = new System.Drawing.Point(6, 47);
			this.gridControl1.MainView = this.gridView1;
			this.gridControl1.Name = StringTable.ReadString(686);
			this.gridControl1.Size = new System.Drawing.Size(730, 291);
			this.gridControl1.TabIndex = 2;
			this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gridView1});
			//
			// bindingSource
			//
			this.bindingSource.DataSource = typeof(StuBulkItem);
			//
			// btnRemove
			//
			this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRemove.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(727))));
			this.btnRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRemove.Location = new System.Drawing.Point(662, 19);
			this.btnRemove.Name = StringTable.ReadString(776);
			this.btnRemove.Size = new System.Drawing.Size(70, 23);
			this.btnRemove.TabIndex = 6;
			this.btnRemove.Text = StringTable.ReadString(813);
			this.btnRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.RemoveButtonClick);
			//
			// statusStrip1
			//
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabel1});
			this.statusStrip1.Location = new System.Drawing.Point(0, 394);
			this.statusStrip1.Name = StringTable.ReadString(826);
			this.statusStrip1.Size = new System.Drawing.Size(742, 22);
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = StringTable.ReadString(826);
			//
			// toolStripStatusLabel1
			//
			this.toolStripStatusLabel1.Name = StringTable.ReadString(851);
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
			//
			// btnSelect
			//
			this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelect.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(888))));
			this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelect.Location = new System.Drawing.Point(586, 19);
			this.btnSelect.Name = StringTable.ReadString(931);
			this.btnSelect.Size = new System.Drawing.Size(70, 23);
			this.btnSelect.TabIndex = 5;
			this.btnSelect.Text = StringTable.ReadString(962);
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.SelectButtonClick);
			//
			// lookupEditSTUs
			//
			this.lookupEditSTUs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lookupEditSTUs.Location = new System.Drawing.Point(6, 20);
			this.lookupEditSTUs.Name = StringTable.ReadString(969);
			this.lookupEditSTUs.Properties.AutoSearchColumnIndex = 1;
			this.lookupEditSTUs.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.lookupEditSTUs.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ReadString(992), StringTable.ReadString(404), 40, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Far, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
				new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ReadString(492), StringTable.ReadString(475), 68, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
			this.lookupEditSTUs.Properties.DataSource = this._STUBindingSource;
			this.lookupEditSTUs.Properties.DisplayMember = StringTable.ReadString(492);
			this.lookupEditSTUs.Properties.NullText = StringTable.ReadString(1025);
			this.lookupEditSTUs.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
			this.lookupEditSTUs.Size = new System.Drawing.Size(574, 20);
			this.lookupEditSTUs.TabIndex = 7;
			//
			// _STUBindingSource
			//
			this._STUBindingSource.DataSource = typeof(MIPCommon.Domain.STU);
			//
			// grpUpdate
			//
			this.grpUpdate.Controls.Add(this.lblStatus);
			this.grpUpdate.Controls.Add(this.cmbPath);
			this.grpUpdate.Controls.Add(this.lblPath);
			this.grpUpdate.Controls.Add(this.btnUpdateDeviceTime);
			this.grpUpdate.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpUpdate.Location = new System.Drawing.Point(0, 0);
			this.grpUpdate.Name = StringTable.ReadString(1100);
			this.grpUpdate.Size = new System.Drawing.Size(742, 50);
			this.grpUpdate.TabIndex = 11;
			this.grpUpdate.TabStop = false;
			//
			// lblStatus
			//
			this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStatus.AutoSize = true;
			this.lblStatus.ForeColor = System.Drawing.Color.DarkRed;
			this.lblStatus.Location = new System.Drawing.Point(391, 21);
			this.lblStatus.Name = StringTable.ReadString(1121);
			this.lblStatus.Size = new System.Drawing.Size(174, 13);
			this.lblStatus.TabIndex = 9;
			this.lblStatus.Text = StringTable.ReadString(1142);
			this.lblStatus.Visible = false;
			//
			// cmbPath
			//
			this.cmbPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbPath.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPath.FormattingEnabled = true;
			this.cmbPath.Items.AddRange(new object[] {
				StringTable.ReadString(1209),
				StringTable.ReadString(1218),
				StringTable.ReadString(1235),
				StringTable.ReadString(1244),
				StringTable.ReadString(1257),
				StringTable.ReadString(1270),
				StringTable.ReadString(1277)});
			this.cmbPath.Location = new System.Drawing.Point(41, 17);
			this.cmbPath.Name = StringTable.ReadString(1286);
			this.cmbPath.Size = new System.Drawing.Size(132, 21);
			this.cmbPath.TabIndex = 8;
			//
			// lblPath
			//
			this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblPath.AutoSize = true;
			this.lblPath.Location = new System.Drawing.Point(6, 20);
			this.lblPath.Name = StringTable.ReadString(1305);
			this.lblPath.Size = new System.Drawing.Size(29, 13);
			this.lblPath.TabIndex = 7;
			this.lblPath.Text = StringTable.ReadString(1320);
			//
			// btnUpdateDeviceTime
			//
			this.btnUpdateDeviceTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnUpdateDeviceTime.Image = IconResources.agt_fore_green;
			this.btnUpdateDeviceTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUpdateDeviceTime.Location = new System.Drawing.Point(601, 17);
			this.btnUpdateDeviceTime.Name = StringTable.ReadString(1329);
			this.btnUpdateDeviceTime.Size = new System.Drawing.Size(131, 23);
			this.btnUpdateDeviceTime.TabIndex = 6;
			this.btnUpdateDeviceTime.Text = StringTable.ReadString(1344);
			this.btnUpdateDeviceTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUpdateDeviceTime.UseVisualStyleBackColor = true;
			this.btnUpdateDeviceTime.Click += new System.EventHandler(this.UpdateDeviceTimeButtonClick);
			//
			// grpStus
			//
			this.grpStus.Controls.Add(this.btnRemove);
			this.grpStus.Controls.Add(this.btnSelect);
			this.grpStus.Controls.Add(this.gridControl1);
			this.grpStus.Controls.Add(this.lookupEditSTUs);
			this.grpStus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpStus.Location = new System.Drawing.Point(0, 50);
			this.grpStus.Name = StringTable.ReadString(1381);
			this.grpStus.Size = new System.Drawing.Size(742, 344);
			this.grpStus.TabIndex = 12;
			this.grpStus.TabStop = false;
			this.grpStus.Text = StringTable.ReadString(1418);
			//
			// BulkUpdateForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(742, 416);
			this.Controls.Add(this.grpStus);
			this.Controls.Add(this.grpUpdate);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(1451))));
			this.Name = StringTable.ReadString(1472);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = StringTable.ReadString(1511);
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lookupEditSTUs.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._STUBindingSource)).EndInit();
			this.grpUpdate.ResumeLayout(false);
			this.grpUpdate.PerformLayout();
			this.grpStus.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
