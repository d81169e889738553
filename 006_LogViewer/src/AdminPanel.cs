/*
 * Builds an administration control with a tile list of sections on the left and the chosen
 * section's controls on the right. The RPC constructor fills a dictionary of sections keyed by
 * localized strings, adding each section only if the session user's permission flags allow it. It
 * then strips the tiles whose Tag key has no section. Selecting a tile runs ActivatePanel, which
 * reloads the section's detail control and hosts it alone or, with a list control, in a shared
 * SectionHost. Each RemoteSection fetches its remote collection lazily, the first time its
 * BindingList is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MIPCommon;
using MIPCommon.Binding;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.Domain;

namespace LogViewer
{   
    /// <summary>
    /// Use the constructor that takes an RPC root; the parameterless one leaves the section
    /// dictionary empty, so every tile stays visible but selecting one does nothing.
    /// </summary>
    public class AdminPanel : UserControl
    {
        //----------------------------------------------------------------------
        private IProcessorRPCRoot m_rpcRoot;
        /// <summary>
        /// Owns the image list so that Dispose releases it together with this control.
        /// </summary>
        private IContainer components;
        private SplitContainer m_splitContainer;
        private ListView m_lvUtilitySelector;
        private ImageList m_imageList;
        /// <summary>
        /// Keys are the localized strings also stored in the tiles' Tag values, so a tile and its
        /// section match only when both read the same string. Filled once by CreateUtilityPanel.
        /// </summary>
        private Dictionary<string, IAdminSection> m_listPanelInfo = new Dictionary<string, IAdminSection>();
        /// <summary>
        /// Created by the field initializer, so it exists before any tile is selected; all
        /// Collection sections share this single host and only swap its data source.
        /// </summary>
        private SectionHost m_lvUtility = new SectionHost();

        //----------------------------------------------------------------------
        public AdminPanel()
        {
            // Builds every tile first, so CreateUtilityPanel can then prune the tiles from the
            // complete set.
            InitializeComponent();
        }
        //----------------------------------------------------------------------
        public AdminPanel(IProcessorRPCRoot rpc) : this()
        {
            // Must be set before CreateUtilityPanel, because every section and some editors
            // capture m_rpcRoot when they are constructed.
            m_rpcRoot = rpc;
            CreateUtilityPanel();            
        }
        //----------------------------------------------------------------------
        private void CreateUtilityPanel()        
        {
            // Assumes a session user already exists; nothing here handles a missing one.
            DBUser loggedInUser = ProcessorSession.Instance.SessionUser;

            // Each section needs its own flag or IsAdmin, so an IsAdmin user gets all ten
            // sections. Dictionary.Add throws if two keys read the same string, which is why the
            // two SystemConfigGlobal sections use different string ids.
            if (loggedInUser.IsAdmin || loggedInUser.AdminGeneral)
                m_listPanelInfo.Add(StringTable.ReadString(86945), new RemoteSection<SystemConfigGlobal>(m_rpcRoot, SectionKind.Single, null, new BackupSettingsControl()));
            if (loggedInUser.IsAdmin || loggedInUser.AdminNetworkProfile)
                m_listPanelInfo.Add(StringTable.ReadString(86958), new RemoteSection<NetworkProfile>(m_rpcRoot, SectionKind.Collection, new NetworkProfileView(), new NetworkProfileEditor()));
            if (loggedInUser.IsAdmin || loggedInUser.AdminPlans)
                m_listPanelInfo.Add(StringTable.ReadString(86989), new RemoteSection<MIPCommon.Domain.Plan>(m_rpcRoot, SectionKind.Collection, new PlanGridView(), new SimSettingsControl(m_rpcRoot)));
            if (loggedInUser.IsAdmin || loggedInUser.AdminMessages)
                m_listPanelInfo.Add(StringTable.ReadString(87000), new RemoteSection<ServerGeneratedMessage>(m_rpcRoot, SectionKind.Single, null, new MessageGridControl(), rpc =>
                {
                    // A custom factory lets this section request its collection already sorted
                    // rather than relying on the default GetRemoteCollection call.
                    IRemoteCollection<ServerGeneratedMessage> rc = rpc.GetRemoteCollection<ServerGeneratedMessage>();
                    // The true argument is passed to the remote collection together with the
                    // DateEntered field; the collection defines what the flag means.
                    rc.AddSortCriteria("DateEntered", true);
                    return rc;
                }));
            // This factory returns null, so the section never gets a binding list, and
            // ActivatePanel gives its detail control a null DataSource.
            if (loggedInUser.IsAdmin || loggedInUser.AdminRLMapping)
                m_listPanelInfo.Add(StringTable.ReadString(87017), new RemoteSection<PathRLMap>(m_rpcRoot, SectionKind.Single, null, new PathRLMapControl(), rpc => null));            
            if (loggedInUser.IsAdmin || loggedInUser.AdminUsers)
                m_listPanelInfo.Add(StringTable.ReadString(87036), new RemoteSection<DBUser>(m_rpcRoot, SectionKind.Collection, new UserListControl(), new BureauUserEditor(m_rpcRoot)));           
            if (loggedInUser.IsAdmin || loggedInUser.AdminBureaus)
                m_listPanelInfo.Add(StringTable.ReadString(87047), new RemoteSection<Bureau>(m_rpcRoot, SectionKind.Collection, new BureauGridControl(), new BureauConfigView()));
            if (loggedInUser.IsAdmin)
                m_listPanelInfo.Add(StringTable.ReadString(87062), new RemoteSection<DefaultModemPassthroughConfig>(m_rpcRoot, SectionKind.Collection, new ConfigGridView(), new PassthroughConfigView()));
            if (loggedInUser.IsAdmin)
                m_listPanelInfo.Add(StringTable.ReadString(87087), new RemoteSection<UpdownDataPackages>(m_rpcRoot, SectionKind.Collection, new UpdownGridView(), new DataPackageView()));
            if (loggedInUser.IsAdmin || loggedInUser.CanUseSystemDiagnostics)            
                m_listPanelInfo.Add(StringTable.ReadString(26738), new RemoteSection<SystemConfigGlobal>(m_rpcRoot, SectionKind.Single, null, new SystemConfigEditor()));
            
            // Remove any items that weren't added...
            for (int i=m_lvUtilitySelector.Items.Count-1; i >=0 ; --i)
            {
                // The loop runs from the last index down so that RemoveAt does not shift the items
                // still to be checked. A tile is removed when its Tag is not a string or names no
                // added section.
                string strKey = m_lvUtilitySelector.Items[i].Tag as string;
                if (strKey == null)
                    m_lvUtilitySelector.Items.RemoveAt(i);
                else
                {
                    if (m_listPanelInfo.ContainsKey(strKey) == false)
                        m_lvUtilitySelector.Items.RemoveAt(i);
                }
            }
        }
        //----------------------------------------------------------------------        
        private void ActivatePanel(string iconTag)
        {
            IAdminSection upi;
            // A tile with no section, as in the parameterless constructor, leaves the right panel
            // unchanged.
            if (m_listPanelInfo.TryGetValue(iconTag, out upi) == false)
                return;

            ((IMessageGrid)upi.DetailControl).Reload();

            // A Collection section shows its list and detail controls together inside m_lvUtility,
            // while a Single section shows its detail control by itself.
            if (upi.Kind == SectionKind.Collection)
            {
                // If the host is already shown, the panel is not rebuilt, so switching between two
                // Collection sections only rebinds the data.
                if (m_splitContainer.Panel2.Controls.Contains(m_lvUtility) == false)
                {
                    m_splitContainer.Panel2.Controls.Clear();
                    // Copying the host's minimum size to the panel makes the panel scroll instead
                    // of squeezing the host below that size.
                    m_splitContainer.Panel2.AutoScrollMinSize = m_lvUtility.MinimumSize;
                    m_lvUtility.Dock = DockStyle.Fill;
                    m_splitContainer.Panel2.Controls.Add(m_lvUtility);
                }

                // Reading upi.BindingList here triggers the section's first remote fetch if it has
                // not happened yet.
                m_lvUtility.SetDataSource(upi.EntityType, upi.BindingList, upi.ListControl, upi.DetailControl);
                return;
            }
            else if (upi.Kind == SectionKind.Single)
            {
                // Each Single section docks its own editor, so this replaces whatever the panel
                // held before.
                if (m_splitContainer.Panel2.Controls.Contains(upi.DetailControl) == false)
                {
                    m_splitContainer.Panel2.Controls.Clear();
                    m_splitContainer.Panel2.AutoScrollMinSize = upi.DetailControl.MinimumSize;
                    upi.DetailControl.Dock = DockStyle.Fill;
                    m_splitContainer.Panel2.Controls.Add(upi.DetailControl);
                }

                ((IMessageGrid)upi.DetailControl).DataSource = upi.BindingList;
            }
        }
        //----------------------------------------------------------------------
        private void m_lvUtilitySelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndexChanged also fires when the selection is cleared, leaving no selected
            // item to read.
            if (m_lvUtilitySelector.SelectedItems.Count == 0)
                return;

            // The Tag, not the displayed text, is the key looked up in m_listPanelInfo.
            string strKey = m_lvUtilitySelector.SelectedItems[0].Tag as string;
            ActivatePanel(strKey);
        }
        //----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        //----------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(86945), 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87036), 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87047), 2);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87000), 6);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(86989), 4);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87106), 3);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87139), 0);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87160), 7);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87187), 8);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem(StringTable.ReadString(87220), 9);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdminPanel));
            this.m_splitContainer = new System.Windows.Forms.SplitContainer();
            this.m_lvUtilitySelector = new System.Windows.Forms.ListView();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).BeginInit();
            this.m_splitContainer.Panel1.SuspendLayout();
            this.m_splitContainer.SuspendLayout();
            this.SuspendLayout();

            this.m_splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_splitContainer.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainer.Name = StringTable.ReadString(87257);
            this.m_splitContainer.Panel1.Controls.Add(this.m_lvUtilitySelector);
            this.m_splitContainer.Panel2.AutoScroll = true;
            this.m_splitContainer.Size = new System.Drawing.Size(900, 800);
            this.m_splitContainer.SplitterDistance = 145;
            this.m_splitContainer.TabIndex = 2;

            this.m_lvUtilitySelector.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewItem1.Tag = StringTable.ReadString(86945);
            listViewItem2.Tag = StringTable.ReadString(87036);
            listViewItem3.Tag = StringTable.ReadString(87047);
            listViewItem4.Tag = StringTable.ReadString(87000);
            listViewItem5.Tag = StringTable.ReadString(86989);
            listViewItem6.Tag = StringTable.ReadString(86958);
            listViewItem7.Tag = StringTable.ReadString(87017);
            listViewItem8.Tag = StringTable.ReadString(87062);
            listViewItem9.Tag = StringTable.ReadString(87087);
            listViewItem10.Tag = StringTable.ReadString(26738);
            this.m_lvUtilitySelector.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                listViewItem1,
                listViewItem2,
                listViewItem3,
                listViewItem4,
                listViewItem5,
                listViewItem6,
                listViewItem7,
                listViewItem8,
                listViewItem9,
                listViewItem10});
            this.m_lvUtilitySelector.LargeImageList = this.m_imageList;
            this.m_lvUtilitySelector.Location = new System.Drawing.Point(0, 0);
            this.m_lvUtilitySelector.Name = StringTable.ReadString(87290);
            this.m_lvUtilitySelector.Scrollable = false;
            this.m_lvUtilitySelector.Size = new System.Drawing.Size(145, 800);
            this.m_lvUtilitySelector.TabIndex = 0;
            this.m_lvUtilitySelector.UseCompatibleStateImageBehavior = false;
            this.m_lvUtilitySelector.View = System.Windows.Forms.View.Tile;
            this.m_lvUtilitySelector.SelectedIndexChanged += new System.EventHandler(this.m_lvUtilitySelector_SelectedIndexChanged);

            this.m_imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.ReadString(87323))));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, StringTable.ReadString(87368));
            this.m_imageList.Images.SetKeyName(1, StringTable.ReadString(87393));
            this.m_imageList.Images.SetKeyName(2, StringTable.ReadString(87418));
            this.m_imageList.Images.SetKeyName(3, StringTable.ReadString(87445));
            this.m_imageList.Images.SetKeyName(4, StringTable.ReadString(87474));
            this.m_imageList.Images.SetKeyName(5, StringTable.ReadString(87491));
            this.m_imageList.Images.SetKeyName(6, StringTable.ReadString(87524));
            this.m_imageList.Images.SetKeyName(7, StringTable.ReadString(87563));
            this.m_imageList.Images.SetKeyName(8, StringTable.ReadString(87582));
            this.m_imageList.Images.SetKeyName(9, StringTable.ReadString(87615));

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitContainer);
            this.Name = StringTable.ReadString(87634);
            this.Size = new System.Drawing.Size(900, 800);
            this.m_splitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitContainer)).EndInit();
            this.m_splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        //----------------------------------------------------------------------
        private interface IAdminSection
        {            
            /// <summary>
            /// May be null when the collection could not be obtained.
            /// </summary>
            IBindingList BindingList { get; }
            /// <summary>
            /// Tells ActivatePanel whether to use the shared list/detail host or the detail control
            /// alone.
            /// </summary>
            SectionKind Kind { get; }
            Type EntityType { get; }
            /// <summary>
            /// Null for Single sections, which have no list view.
            /// </summary>
            Control ListControl { get; }
            Control DetailControl { get; }                      
        }
        //----------------------------------------------------------------------
        private enum SectionKind { Collection, Single }
        //----------------------------------------------------------------------
        private delegate IRemoteCollection<T> RemoteCollectionFactory<T>(IProcessorRPCRoot rpc) where T : class;
        //----------------------------------------------------------------------
        private class RemoteSection<T> : IAdminSection, System.IDisposable where T : class, INotifyObjectEdit, new()        
        {
            //------------------------------------------------------------------
            private IProcessorRPCRoot m_rpcRoot;
            /// <summary>
            /// Always typeof(T), passed to SectionHost so it can work with the entity type without
            /// knowing T.
            /// </summary>
            private Type m_dataType;
            private SectionKind m_utilityView;
            /// <summary>
            /// Null until the first BindingList read, and stays null while the retriever or RPC
            /// root returns null.
            /// </summary>
            private IRemoteCollection<T> m_remoteCollection;
            private RemoteBindingList<T> m_bindingList;            
            /// <summary>
            /// An optional factory that overrides the default GetRemoteCollection call, for example
            /// to add sorting.
            /// </summary>
            private RemoteCollectionFactory<T> m_retriever;            
            private Control m_viewer;
            private Control m_editor;
            
            //------------------------------------------------------------------
            public RemoteSection(IProcessorRPCRoot rpc, SectionKind utilityView, Control viewer, Control editor)            
            {
                // Rejects bad control types before any field is set. A null viewer or editor
                // passes this check.
                CheckEditViewControlType(viewer, editor);

                m_rpcRoot = rpc;
                m_dataType = typeof(T);
                m_utilityView = utilityView;                    
                m_viewer = viewer;
                m_editor = editor;
            }
            //------------------------------------------------------------------
            public RemoteSection(IProcessorRPCRoot rpc, SectionKind utilityView, Control viewer, Control editor, RemoteCollectionFactory<T> retriever) : this(rpc, utilityView, viewer, editor)
            {
                // Runs after the chained constructor has validated and stored the other arguments.
                m_retriever = retriever;
            }
            //------------------------------------------------------------------
            private void CheckEditViewControlType(Control viewer, Control editor)
            {
                // Each control must implement the interface its host casts it to later.
                if (viewer != null && (viewer is IErrorHandler) == false)
                    throw new System.ArgumentException(string.Format("The viewer must be of type '{0}'.", typeof(IErrorHandler).Name));
                
                if (editor != null && (editor is IMessageGrid) == false)
                    throw new System.ArgumentException(string.Format("The viewer must be of type '{0}'.", typeof(IMessageGrid).Name));
            }
            //------------------------------------------------------------------
            private void EnsureBindingList()
            {
                // If a fetch returns null, the next access tries again, because m_remoteCollection
                // is still null.
                if (m_remoteCollection == null)
                {
                    if (m_retriever != null)
                        m_remoteCollection = m_retriever(m_rpcRoot);
                    else
                        m_remoteCollection = m_rpcRoot.GetRemoteCollection<T>();                    

                    // The binding list wraps the remote collection and is created only once,
                    // together with it.
                    if (m_remoteCollection != null)
                        m_bindingList = new RemoteBindingList<T>(m_remoteCollection);
                }
            }
            //------------------------------------------------------------------
            #region "IAdminSection Members"
            //------------------------------------------------------------------
            public IBindingList BindingList
            {
                get
                {
                    // Getting the property can therefore make a remote call the first time.
                    EnsureBindingList();
                    return m_bindingList;
                }
            }
            //------------------------------------------------------------------
            public SectionKind Kind
            {
                get
                {
                    return m_utilityView;
                }
            }
            //------------------------------------------------------------------
            public Type EntityType
            {
                get
                {
                    return m_dataType;
                }
            }
            //------------------------------------------------------------------
            public Control ListControl
            {
                get 
                {
                    return m_viewer;
                }
            }
            //------------------------------------------------------------------
            public Control DetailControl
            {
                get
                {
                    return m_editor;
                }
            }
            //------------------------------------------------------------------
            public void Dispose()
            {
                IRemoteCollection<T> rc = m_remoteCollection;
            }
            #endregion
            //------------------------------------------------------------------
        }
    }
}
