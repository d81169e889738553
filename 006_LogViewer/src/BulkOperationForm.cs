/*
 * Lets the user build a list of STU items from a lookup and then write them through the processor
 * session's state manager in batches, with per-row progress shown in a grid. Items picked in the
 * lookup go into a bound list and into a dictionary keyed by ID; the two are kept in step so
 * duplicates can be rejected and progress events can find their row. The update button calls
 * DoWrite, which splits the checked IDs into batches and runs them one at a time. For each batch
 * it creates a remote operation, subscribes to its progress and waits until every ID reports or a
 * timeout passes. Progress events are moved onto the UI thread, update the row's view model, and
 * are drawn by the grid's custom cell painting. The Stop button and form closing set a shared
 * cancel flag that the batch loop checks between batches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using IR.RPC;
using MIPCommon;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer
{
    public class BulkOperationForm : Form
    {
        /// <summary>
        /// Assigned only by the constructor that takes the available items.
        /// </summary>
        private IStuStateManager _stuWrite;
        /// <summary>
        /// The remote operation for the batch now running. Each new batch replaces it, and
        /// CleanupOperation or OnFormClosing aborts and releases it.
        /// </summary>
        private IAsyncSTUOperation _asyncOpProcessor;
        /// <summary>
        /// Set by the Stop button and by closing the form. DoWrite checks it only between batches,
        /// so the batch already running keeps going until it completes or times out.
        /// </summary>
        private bool _sessionCancelled;
        /// <summary>
        /// Holds the latest batch's progress handler so OnFormClosing can detach it from the
        /// operation.
        /// </summary>
        private EventHandler<AsyncSTUOperationEventArgs> _progressHandler;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_clearall;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonAdd;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn CheckboxColumn;
        private DevExpress.XtraGrid.Columns.GridColumn IdColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn StatusProgressColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ProcessStateColumn;
        private DevExpress.XtraEditors.LookUpEdit unboundLookUpEdit1;
        private System.Windows.Forms.BindingSource bindingSource2;
        private System.Windows.Forms.Label labelPerBatch;
        private System.Windows.Forms.NumericUpDown numericUpDownPerBatch;
        private System.Windows.Forms.Label lbl_batchstatus;
        private System.Windows.Forms.Button stopPb;
        /// <summary>
        /// Bound to the grid through bindingSource1. _itemsDict holds the same view models keyed by
        /// StuID, so every add and remove must touch both collections.
        /// </summary>
        private BindingList<StuViewModel> _items = new BindingList<StuViewModel>();
        private Dictionary<Guid, StuViewModel> _itemsDict = new Dictionary<Guid, StuViewModel>();
        private ToolTip toolTip1 = new ToolTip();

        #region Constructors

        public BulkOperationForm()
        {
            InitializeComponent();
            this.bindingSource1.DataSource = _items; //Force datasource to work at runtime
            // The value is set before the limits. The designer minimum is already 1, so 20 is in
            // range; the new maximum of 50 then caps any later entry.
            this.numericUpDownPerBatch.Value = 20;
            numericUpDownPerBatch.Minimum = 1;
            numericUpDownPerBatch.Maximum = 50;
            
            toolTip1.SetToolTip(labelPerBatch, Common.Res.GetString("BulkSTUDataLoadForm.TOOLTIP.INITANDCLC"));
            toolTip1.SetToolTip(numericUpDownPerBatch, Common.Res.GetString("BulkSTUDataLoadForm.TOOLTIP.INITANDCLC"));
            
        }

        /// <summary>
        /// The available items feed the lookup editor through bindingSource2.
        /// </summary>
        public BulkOperationForm(BindingList<STUSlim> availableItems) : this()
        {
            _stuWrite = ProcessorSession.Instance.StateManager;

            //Set the items into the list
            this.bindingSource2.DataSource = availableItems;
        }

        #endregion

        #region Public Properties

        public System.Collections.Generic.List<STUSlim> SelectedItems
        {
            // Returns every row in the grid, whether its checkbox is ticked or not.
            get
            {
                System.Collections.Generic.List<STUSlim> myList = new System.Collections.Generic.List<STUSlim>();
                foreach (StuViewModel var in _items)
                {
                    //_items contains items that the user added from the available list
                    myList.Add(var.Stu);
                }

                return myList;
            }
            set
            {
                // Replaces the whole list. A duplicate ID in the value makes Dictionary.Add throw.
                _items.Clear();
                _itemsDict.Clear();
                //Set the selected items into our model (binding list)
                foreach (STUSlim stu in value)
                {
                    StuViewModel myItem = new StuViewModel(stu);
                    myItem.Selected = true; //by default when displaying them they are checked - but we allow unchecking
                    _itemsDict.Add(myItem.StuID, myItem);
                    _items.Add(myItem);
                }
            }
        }

        #endregion

        #region Private Methods

        private StuViewModel[] GetSelectedItems()
        {
            // Uses the grid's highlighted rows, not the checkboxes, in the order GetSelectedRows
            // returns them. With no highlighted rows, an empty array is returned.
            StuViewModel[] maybe = new StuViewModel[0];
            int[] rows = this.gridView1.GetSelectedRows();
            if (rows.Length != 0)
            {
                maybe = new StuViewModel[rows.Length];
                for(int i = 0; i < maybe.Length; i++)
                {
                    StuViewModel item = this.gridView1.GetRow(rows[i]) as StuViewModel;
                    maybe[i] = item;
                }
            }

            return maybe;
        }


        /// <summary>
        /// Get selected stu id's
        /// </summary>
        /// <NA>List<Guid> id's
        /// <S>Get all selected underlying stu id's for batch process operations requiring their unique id</S></NA>
        private List<Guid> GetSelectedSTUs()
        {
            List<Guid> list = new List<Guid>();

            // Uses the checkbox flag rather than grid highlighting and keeps the list order.
            foreach (StuViewModel myitem in _items)
            {
                if (myitem.Selected)
                {
                    list.Add(myitem.StuID);
                }
            }

            return list;
        }
        
        
        /// <summary>
        /// Cuts the IDs into consecutive ranges no longer than maxPerBatch. For example, 45 IDs
        /// with a maximum of 20 give ranges of 20, 20 and 5. An empty list gives no batches. Each
        /// range is a separate list from GetRange, so DoWrite can shrink a batch without touching
        /// ids.
        /// </summary>
        private List<List<Guid>> CreateBatch(List<Guid> ids, int maxPerBatch)
        {
            var batch = new List<List<Guid>>();
            for (int i = 0; i < ids.Count; i += maxPerBatch)
            {
                batch.Add(ids.GetRange(i, Math.Min(maxPerBatch, ids.Count - i)));
            }
            
            return batch;
        }
        
        /// <summary>
        /// Aborts and releases the current operation but does not detach its progress handler.
        /// </summary>
        private void CleanupOperation()
        {
            if (_asyncOpProcessor != null)
            {
                _asyncOpProcessor.Abort();
                IR.RPC.Util.ReleaseRemoteObject(_asyncOpProcessor);
                _asyncOpProcessor = null;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handles the btn_clearall click. Clamps the batch size, then asks for confirmation when
        /// the checked items need more than one batch. Choosing Cancel returns without writing
        /// anything.
        /// </summary>
        private void OnSTUUpdate(object sender, EventArgs e)
        {
            if(numericUpDownPerBatch.Value > numericUpDownPerBatch.Maximum)
            {
                numericUpDownPerBatch.Value = numericUpDownPerBatch.Maximum;
            }

            var stu = GetSelectedSTUs();
            if (numericUpDownPerBatch.Value < stu.Count)
            {
                // The message is formatted with the total row count and the batch size.
                if (MessageBox.Show(string.Format(Common.Res.GetString("BulkSTUDataLoadForm.ASK.SUBMITJOBS.MESSAGE"), _items.Count, numericUpDownPerBatch.Value), Common.Res.GetString("BulkSTUDataLoadForm.ASK.SUBMITJOBS.TITLE"), MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    return;
                }
            }
            DoWrite(stu);
        }
        
        private void OnAddSTU(object sender, EventArgs e)
        {
            // Nothing is added when the lookup is empty or the ID is already in the list.
            STUSlim item = unboundLookUpEdit1.EditValue as STUSlim;
            if (item == null)
                return;

            if (_itemsDict.ContainsKey(item.ID))
            {
                return;
            }

            StuViewModel myNewItem = new StuViewModel(item);
            myNewItem.Selected = true;
            _itemsDict.Add(item.ID, myNewItem);
            _items.Add(myNewItem);
        }

        private void OnRemoveSTU(object sender, EventArgs e)
        {
            // Removes the highlighted rows from both collections.
            foreach (StuViewModel stuItem in GetSelectedItems())
            {
                bool ipDictContainsItem = _itemsDict.Remove(stuItem.StuID);
                _items.Remove(stuItem);
            }
        }

        private void OnCellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Only checkbox edits are spread, so one click ticks or unticks every highlighted row.
            if(e.Column != CheckboxColumn)
            {
                return;
            }
            
            foreach (int rowHandle in gridView1.GetSelectedRows())
            {
                // The edited row is skipped because the grid commits that cell's own value.
                if(rowHandle != e.RowHandle)
                gridView1.SetRowCellValue(rowHandle, e.Column, e.Value);
            }
        }
        
        private void OnGridViewDragOver(object sender, DevExpress.XtraGrid.Views.Base.DragObjectOverEventArgs e)
        {
            // Rejects drops that have no valid target index.
            if (e.DropInfo.Index < 0)
                e.DropInfo.Valid = false;
        }

        private void OnProcessProgressChanged(object sender, AsyncSTUOperationEventArgs asyncOperationEventArgs)
        {
            // Progress can arrive off the UI thread. In that case the call is queued with
            // BeginInvoke and this pass returns.
            if (this.InvokeRequired)
            {
                BeginInvoke(new EventHandler<AsyncSTUOperationEventArgs>(OnProcessProgressChanged),
                    new object[] {sender, asyncOperationEventArgs});
                return;
            }

            Guid processingID = asyncOperationEventArgs.StuID;
            StuViewModel item;
            // Ignores events for IDs no longer in the list, such as rows removed during a run.
            if (!_itemsDict.TryGetValue(processingID, out item))
                return;

            // For example, CurrentItem 3 of TotalItems 12 gives 0.25. Because this is double
            // division, a zero total gives NaN or Infinity rather than an exception.
            double percentComplete = (double) asyncOperationEventArgs.CurrentItem /
                                     (double) asyncOperationEventArgs.TotalItems;

            //Set the state
            item.StatusProgress = percentComplete;
            item.StatusText = asyncOperationEventArgs.StatusText;

            // Any event not yet complete marks the row as in progress and stops here, before the
            // final state is set.
            if (!asyncOperationEventArgs.Complete)
            {
                item.CommandStatus = EBulkCommandStatus.InProgress;
                return;
            }

            item.CommandStatus = asyncOperationEventArgs.Success ? EBulkCommandStatus.Success : EBulkCommandStatus.Fail;

            //If success, unselected the row so the user sees that is complete.
            if (asyncOperationEventArgs.Success)
                item.Selected = false;
        }

        private void OnRowCellCustomDraw(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            // Leaves the auto-filter row to default drawing.
            if(e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
                return;

            if (e.Column == StatusProgressColumn)
            {
                StuViewModel item = gridView1.GetRow(e.RowHandle) as StuViewModel;
                if (item == null)
                    return;

                //Draw progress
                double percentComplete = item.StatusProgress;
                // Spaces in the status text are replaced with underscores before the bar is drawn.
                string statusText = item.StatusText.Replace(" ", "_");

                MeterRenderer.DrawProgressBar(e.Graphics, e.Bounds, statusText, percentComplete);

                // Setting Handled stops the grid drawing the cell again on top of the bar.
                e.Handled = true;    
            }
            else if (e.Column == ProcessStateColumn)
            {
                if (!(e.CellValue is EBulkCommandStatus))
                    return;

                EBulkCommandStatus processState = (EBulkCommandStatus) e.CellValue;
                Image image = null;
                // States with no case keep image null and fall back to default drawing.
                switch (processState)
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

                if (image != null)
                {
                    ImageStripRenderer.DrawCentered(e.Graphics, e.Bounds, image);
                    e.Handled = true;
                }
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting the flag makes a pending DoWrite loop stop at its next check. The handler is
            // detached so late events do not reach the closing form.
            _sessionCancelled = true;
            if (_asyncOpProcessor != null)
            {
                _asyncOpProcessor.Abort();
                _asyncOpProcessor.Progress -= _progressHandler;
                IR.RPC.Util.ReleaseRemoteObject(_asyncOpProcessor);
                _asyncOpProcessor = null;
            }
            
        }
        
        /// <summary>
        /// Only sets the flag and updates the label. The running batch is not aborted here; DoWrite
        /// stops before the next one.
        /// </summary>
        private void OnCancelOp(object sender, EventArgs e)
        {
            lbl_batchstatus.Text = Common.Res.GetString("BulkSTUDataLoadForm.CANCELREQUEST.MESSAGE");
            _sessionCancelled = true;
        }
        #endregion

        /// <summary>
        /// The method is async void, so the Click handler returns at once and the UI stays
        /// responsive between awaits. Each batch waits 500 ms, releases the previous operation,
        /// checks for cancel and updates the label. It then starts a new operation and waits for
        /// every ID in the batch to report, or for three minutes to pass.
        /// </summary>
        private async void DoWrite(List<Guid> idsToProcess)
        {
            CleanupOperation();
            // The batch size is read once, so changing the control during a run has no effect on
            // it.
            var batch = CreateBatch(idsToProcess, int.Parse(numericUpDownPerBatch.Value.ToString()));
            int batchCount = 0;
            int processedCount = 0;
            _sessionCancelled = false;
            lbl_batchstatus.Visible = true;
            // The Stop button sits where btn_clearall is and takes its place only for runs with
            // more than one batch.
            if (batch.Count > 1)
            {
                stopPb.Visible = true;
                btn_clearall.Visible = false;
            }
            foreach (var idAtBatch in batch)
            {
                await System.Threading.Tasks.Task.Delay(500);
                // Releases the previous batch's operation before the cancel check, so a cancelled
                // run leaves none open.
                CleanupOperation();
                
                if (_sessionCancelled)
                {
                    stopPb.Visible = false;
                    btn_clearall.Visible = true;
                    break;
                }
                if (batch.Count > 1)
                {
                    // For example, with 20 per batch and 45 IDs, the second batch shows
                    // "Processing 21 to 40 of 45".
                    lbl_batchstatus.Text = string.Format("Processing {0} to {1} of {2}", ((idAtBatch.Count*batchCount) + 1), ((processedCount) + idAtBatch.Count), idsToProcess.Count);
                    processedCount += idAtBatch.Count;
                }
                else
                {
                    lbl_batchstatus.Text = string.Format("Processing {0} units", (idsToProcess.Count));
                }
                
                // If this returns null, the wait is skipped and the batch is still counted.
                _asyncOpProcessor = _stuWrite.CreateSTUWrite(idAtBatch);
                var myTS = new System.Threading.Tasks.TaskCompletionSource<bool>();
                
                if(_asyncOpProcessor != null)
                {
                    EventHandler<AsyncSTUOperationEventArgs> myHandler = null;
                    myHandler = new EventHandler<AsyncSTUOperationEventArgs>((s, a) =>
                    {
                        //Pass onto the progress changed method, but we need to also listen for processing to complete
                        OnProcessProgressChanged(s, a);
                        
                        // A non-default OperationState is taken as that ID's final report. Once
                        // all of the batch's IDs have reported, the handler detaches itself and
                        // completes the wait. TrySetResult tolerates being called more than once.
                        if (a.OperationState != default(ProgressEventState))
                        {
                            idAtBatch.Remove(a.StuID);
                            if(idAtBatch.Count == 0)
                            {
                                _asyncOpProcessor.Progress -= myHandler;
                                myTS.TrySetResult(true);
                            }
                        }
                    });


                    // Kept so OnFormClosing can detach it if the form closes mid-batch.
                    _progressHandler = myHandler;
                    _asyncOpProcessor.Progress += myHandler;

                    //Start the async op
                    _asyncOpProcessor.Start();

                    // complete if we receive ALL notifications or 3 minute passes
                    var op = await System.Threading.Tasks.Task.WhenAny(myTS.Task, System.Threading.Tasks.Task.Delay(3 * 60000));

                    // On timeout the handler is detached here. The operation itself is aborted by
                    // CleanupOperation at the start of the next iteration.
                    if( op != myTS.Task && _asyncOpProcessor != null)
                    {
                        _asyncOpProcessor.Progress -= myHandler;
                    }
                }
                batchCount++;
                
            }

            // Restores the controls whether the loop ended normally or by cancel.
            lbl_batchstatus.Visible = false;
            stopPb.Visible = false;
            btn_clearall.Visible = true;


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. btn_clearall runs OnSTUUpdate, stopPb runs OnCancelOp,
        /// the add and remove buttons edit the list, and the grid view routes drawing, drag and
        /// checkbox edits to the handlers above. stopPb and btn_clearall share one position and
        /// DoWrite toggles between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BulkOperationForm));
            this.btn_clearall = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CheckboxColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IdColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.StatusProgressColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ProcessStateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.unboundLookUpEdit1 = new DevExpress.XtraEditors.LookUpEdit();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.labelPerBatch = new System.Windows.Forms.Label();
            this.numericUpDownPerBatch = new System.Windows.Forms.NumericUpDown();
            this.lbl_batchstatus = new System.Windows.Forms.Label();
            this.stopPb = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundLookUpEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerBatch)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_clearall
            // 
            this.btn_clearall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_clearall.Image = IconResources.agt_fore_green;
            this.btn_clearall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_clearall.Location = new System.Drawing.Point(601, 6);
            this.btn_clearall.Name = StringTable.ReadString(1329);
            this.btn_clearall.Size = new System.Drawing.Size(71, 23);
            this.btn_clearall.TabIndex = 8;
            this.btn_clearall.Text = StringTable.ReadString(16657);
            this.btn_clearall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn_clearall.UseVisualStyleBackColor = true;
            this.btn_clearall.Click += new System.EventHandler(this.OnSTUUpdate);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(727))));
            this.buttonRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRemove.Location = new System.Drawing.Point(525, 6);
            this.buttonRemove.Name = StringTable.ReadString(776);
            this.buttonRemove.Size = new System.Drawing.Size(70, 23);
            this.buttonRemove.TabIndex = 6;
            this.buttonRemove.Text = StringTable.ReadString(813);
            this.buttonRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.OnRemoveSTU);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.ReadString(888))));
            this.buttonAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonAdd.Location = new System.Drawing.Point(449, 6);
            this.buttonAdd.Name = StringTable.ReadString(931);
            this.buttonAdd.Size = new System.Drawing.Size(70, 23);
            this.buttonAdd.TabIndex = 5;
            this.buttonAdd.Text = StringTable.ReadString(962);
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnAddSTU);
            // 
            // gridControl1
            // 
            this.gridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl1.DataSource = this.bindingSource1;
            this.gridControl1.Location = new System.Drawing.Point(6, 68);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = StringTable.ReadString(16672);
            this.gridControl1.Size = new System.Drawing.Size(666, 421);
            this.gridControl1.TabIndex = 2;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CheckboxColumn,
            this.IdColumn,
            this.NameColumn,
            this.StatusProgressColumn,
            this.ProcessStateColumn});
            this.gridView1.CustomizationFormBounds = new System.Drawing.Rectangle(1226, 583, 208, 191);
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = StringTable.ReadString(16707);
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.DragObjectOver += new DevExpress.XtraGrid.Views.Base.DragObjectOverEventHandler(this.OnGridViewDragOver);
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.OnRowCellCustomDraw);
            this.gridView1.CellValueChanging += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.OnCellValueChanging);
            // 
            // CheckboxColumn
            // 
            this.CheckboxColumn.Caption = StringTable.ReadString(355);
            this.CheckboxColumn.FieldName = StringTable.ReadString(364);
            this.CheckboxColumn.MinWidth = 45;
            this.CheckboxColumn.Name = StringTable.ReadString(381);
            this.CheckboxColumn.OptionsColumn.FixedWidth = true;
            this.CheckboxColumn.OptionsFilter.AllowFilter = false;
            this.CheckboxColumn.Visible = true;
            this.CheckboxColumn.VisibleIndex = 0;
            this.CheckboxColumn.Width = 45;
            // 
            // IdColumn
            // 
            this.IdColumn.Caption = StringTable.ReadString(404);
            this.IdColumn.FieldName = StringTable.ReadString(427);
            this.IdColumn.Name = StringTable.ReadString(448);
            this.IdColumn.OptionsColumn.AllowEdit = false;
            this.IdColumn.OptionsColumn.AllowFocus = false;
            this.IdColumn.OptionsColumn.FixedWidth = true;
            this.IdColumn.OptionsColumn.ReadOnly = true;
            this.IdColumn.OptionsFilter.AllowFilter = false;
            this.IdColumn.Visible = true;
            this.IdColumn.VisibleIndex = 1;
            this.IdColumn.Width = 76;
            // 
            // NameColumn
            // 
            this.NameColumn.Caption = StringTable.ReadString(475);
            this.NameColumn.FieldName = StringTable.ReadString(492);
            this.NameColumn.Name = StringTable.ReadString(507);
            this.NameColumn.OptionsColumn.AllowEdit = false;
            this.NameColumn.OptionsColumn.AllowFocus = false;
            this.NameColumn.OptionsColumn.FixedWidth = true;
            this.NameColumn.OptionsColumn.ReadOnly = true;
            this.NameColumn.OptionsFilter.AllowFilter = false;
            this.NameColumn.Visible = true;
            this.NameColumn.VisibleIndex = 2;
            this.NameColumn.Width = 116;
            // 
            // StatusProgressColumn
            // 
            this.StatusProgressColumn.Caption = StringTable.ReadString(16750);
            this.StatusProgressColumn.FieldName = StringTable.ReadString(16785);
            this.StatusProgressColumn.Name = StringTable.ReadString(16814);
            this.StatusProgressColumn.OptionsColumn.AllowEdit = false;
            this.StatusProgressColumn.OptionsColumn.AllowFocus = false;
            this.StatusProgressColumn.OptionsColumn.ReadOnly = true;
            this.StatusProgressColumn.OptionsFilter.AllowFilter = false;
            this.StatusProgressColumn.Visible = true;
            this.StatusProgressColumn.VisibleIndex = 3;
            this.StatusProgressColumn.Width = 384;
            // 
            // ProcessStateColumn
            // 
            this.ProcessStateColumn.Caption = StringTable.ReadString(613);
            this.ProcessStateColumn.FieldName = StringTable.ReadString(626);
            this.ProcessStateColumn.Name = StringTable.ReadString(653);
            this.ProcessStateColumn.OptionsColumn.AllowEdit = false;
            this.ProcessStateColumn.OptionsColumn.AllowFocus = false;
            this.ProcessStateColumn.OptionsColumn.FixedWidth = true;
            this.ProcessStateColumn.OptionsFilter.AllowFilter = false;
            this.ProcessStateColumn.Visible = true;
            this.ProcessStateColumn.VisibleIndex = 4;
            this.ProcessStateColumn.Width = 56;
            // 
            // unboundLookUpEdit1
            // 
            this.unboundLookUpEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unboundLookUpEdit1.Location = new System.Drawing.Point(6, 8);
            this.unboundLookUpEdit1.Name = StringTable.ReadString(969);
            this.unboundLookUpEdit1.Properties.AutoSearchColumnIndex = 1;
            this.unboundLookUpEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.unboundLookUpEdit1.Properties.DataSource = this.bindingSource2;
            this.unboundLookUpEdit1.Properties.DisplayMember = StringTable.ReadString(492);
            this.unboundLookUpEdit1.Properties.NullText = StringTable.ReadString(1025);
            this.unboundLookUpEdit1.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.unboundLookUpEdit1.Size = new System.Drawing.Size(437, 20);
            this.unboundLookUpEdit1.TabIndex = 7;
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataSource = typeof(MIPCommon.Domain.STU);
            // 
            // labelPerBatch
            // 
            this.labelPerBatch.AutoSize = true;
            this.labelPerBatch.Location = new System.Drawing.Point(455, 41);
            this.labelPerBatch.Name = StringTable.ReadString(16847);
            this.labelPerBatch.Size = new System.Drawing.Size(140, 13);
            this.labelPerBatch.TabIndex = 11;
            this.labelPerBatch.Text = StringTable.ReadString(16872);
            // 
            // numericUpDownPerBatch
            // 
            this.numericUpDownPerBatch.Location = new System.Drawing.Point(601, 38);
            this.numericUpDownPerBatch.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPerBatch.Name = StringTable.ReadString(16927);
            this.numericUpDownPerBatch.Size = new System.Drawing.Size(71, 20);
            this.numericUpDownPerBatch.TabIndex = 12;
            this.numericUpDownPerBatch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPerBatch.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_batchstatus
            // 
            this.lbl_batchstatus.AutoSize = true;
            this.lbl_batchstatus.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lbl_batchstatus.Location = new System.Drawing.Point(3, 41);
            this.lbl_batchstatus.Name = StringTable.ReadString(1121);
            this.lbl_batchstatus.Size = new System.Drawing.Size(237, 13);
            this.lbl_batchstatus.TabIndex = 13;
            this.lbl_batchstatus.Text = StringTable.ReadString(16952);
            this.lbl_batchstatus.Visible = false;
            // 
            // stopPb
            // 
            this.stopPb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stopPb.Image = IconResources.stop;
            this.stopPb.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.stopPb.Location = new System.Drawing.Point(601, 6);
            this.stopPb.Name = StringTable.ReadString(17053);
            this.stopPb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.stopPb.Size = new System.Drawing.Size(71, 23);
            this.stopPb.TabIndex = 14;
            this.stopPb.Text = StringTable.ReadString(17082);
            this.stopPb.UseVisualStyleBackColor = true;
            this.stopPb.Visible = false;
            this.stopPb.Click += new System.EventHandler(this.OnCancelOp);
            // 
            // BulkOperationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 496);
            this.Controls.Add(this.stopPb);
            this.Controls.Add(this.lbl_batchstatus);
            this.Controls.Add(this.numericUpDownPerBatch);
            this.Controls.Add(this.labelPerBatch);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.btn_clearall);
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.unboundLookUpEdit1);
            this.Controls.Add(this.buttonAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(1451))));
            this.Name = StringTable.ReadString(17091);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.ReadString(17116);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unboundLookUpEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPerBatch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
