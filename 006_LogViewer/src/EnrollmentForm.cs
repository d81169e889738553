/*
 * Runs a seven-page enrollment wizard that gathers device settings into one
 * EnrollmentConnectParameters object bound through BSSTUConfig. It saves that object as a new or
 * upgraded device record through the state manager, then contacts the device and writes its
 * configuration through a remote IStuEnrollment object. Page NextClick handlers either validate or
 * save, and they keep the user on the current page by setting e.Page to it when that fails. After
 * each save, SetupUIForSTU swaps in a parameters object rebuilt from the stored device and rebinds
 * the controls. Contact and write progress events are marshalled to the UI thread, and
 * FinishEnrollment closes the form when it succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.Decoders;
using MIPCommon.SharedTypes;
using NHibernate.Criterion;
using Action = System.Action;

namespace LogViewer
{
    public class EnrollmentForm : Form
    {
        /// <summary>
        /// The one object every page edits. SetupUIForSTU replaces it rather than changing it, so
        /// BSSTUConfig must be pointed at the new instance each time, as it is there.
        /// </summary>
        private EnrollmentConnectParameters m_oSTUConnectDetails = new EnrollmentConnectParameters();
        private BindingList<Bureau> m_CmBureauData = new BindingList<Bureau>();
        /// <summary>
        /// Placeholder bureau. It goes first in the list for users with no bureau of their own, and
        /// it is the fallback EditValue when the stored BureauID does not resolve to a bureau.
        /// </summary>
        private readonly Bureau DEFAULT_DUMMY_BUREAU = new Bureau(Guid.Empty, StringTable.ReadString(36836));
        private BindingList<EPanelCommsMethod> m_EPanelCommsMethods = new BindingList<EPanelCommsMethod>();
        /// <summary>
        /// Starts with every enum value. SetAvailableReportingFormats then removes and re-adds
        /// entries so that cmbReportingFormat only offers formats that suit the chosen panel link.
        /// </summary>
        private BindingList<EPanelReportingFormat> m_EPanelReportingFormats = new BindingList<EPanelReportingFormat>();
        private BindingList<EnrollmentConnectParameters.StuModels> m_oStuModels = new BindingList<EnrollmentConnectParameters.StuModels>();
        private SystemConfigGlobal _sysConfigGlobal;
        private IStuStateManager m_StuStateManager;
        private StuSummaryCache m_oSTUManager;
        private IStuEnrollment m_IStuEnrollment;
        private BindingList<Plan> m_LPlans;
        private IDataContext m_DataCntxt;
        /// <summary>
        /// Stays Guid.Empty until SetupUIForSTU runs, and UpdateSTUConfigOnSelectionChange ignores
        /// every record-change event until then.
        /// </summary>
        private Guid m_CurSTUID = Guid.Empty;

        private System.ComponentModel.IContainer components;
        private InfoBanner _infoBanner;
        private MainPanel _pnEditorPanel;
        private StatePanel _rbStuDetails;
        private System.Windows.Forms.Label lblStuIdentifier;
        private StatePanel rbWriteReady;
        private System.Windows.Forms.Label lblContactInfo;
        private System.Windows.Forms.Label lblContactTitle;
        private System.Windows.Forms.Label _lblContactingProgress;
        private System.Windows.Forms.ProgressBar _pbrReady;
        private StatePanel _rbPanelLinks;
        private System.Windows.Forms.Label lblPanelLinkTitle;
        private System.Windows.Forms.Label lblPanelLinkInfo;
        private StatePanel rbWriteProgramming;
        private System.Windows.Forms.Label _pgWriting;
        private System.Windows.Forms.ProgressBar _pb_WriteProgress;
        private System.Windows.Forms.Label lblWriteInfo;
        private System.Windows.Forms.Label lblWriteTitle;
        private StatePanel _rbPlanSel;
        private System.Windows.Forms.Label lblPlanInfo;
        private System.Windows.Forms.Label lblPlanTitle;
        private System.Windows.Forms.Label lblPlan;
        private System.Windows.Forms.ComboBox cmbPlans;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TableLayoutPanel tlpPlanDetails;
        private System.Windows.Forms.Label lblNetworkProfile;
        private System.Windows.Forms.TextBox teNetworkProfile;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblPlanName;
        private System.Windows.Forms.TextBox tePlanName;
        private System.Windows.Forms.BindingSource BSSTUConfig;
        private PhoneNumberBox pnlStuConfigDetails;
        private StuStatusPanel _stuConfigDevice1;
        private BoundErrorProvider errorProvider;
        private System.Windows.Forms.Label lblDetailsInfo;
        private System.Windows.Forms.Label lblDetailsTitle;
        private System.Windows.Forms.Label lblCancelInfo;
        private StatusLabel _linkStatusLabel;
        private StatePanel _rbBureaus;
        private System.Windows.Forms.Label lblBureauTitle;
        private System.Windows.Forms.Label lblBureauInfo;
        private System.Windows.Forms.Label lblBureau;
        private DevExpress.XtraEditors.LookUpEdit beBureau;
        private System.Windows.Forms.BindingSource recentyViewedBureauBs;
        private System.Windows.Forms.TextBox txtStuIdentifier;
        private System.Windows.Forms.Label lblPanelLink;
        private System.Windows.Forms.ComboBox cmbPanelLink;
        private StatePanel _rbReportFormats;
        private System.Windows.Forms.ComboBox cmbReportingFormat;
        private System.Windows.Forms.ComboBox cmbAlarmPanelType;
        private System.Windows.Forms.Label lblReportingFormat;
        private System.Windows.Forms.Label lblAlarmPanelType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblReportFormatInfo;
        private System.Windows.Forms.Label lblReportFormatTitle;
        private System.Windows.Forms.Label lblDeviceModel;
        private System.Windows.Forms.ComboBox cmbDeviceModel;
        private System.Windows.Forms.Label lblStuModel;
        private System.Windows.Forms.TextBox cbModel;
        
        public EnrollmentForm()
        {
            InitializeComponent();
            // btnCancel is moved into the editor panel so it can be drawn over the pages.
            // _pnEditorPanel_PageChanged enables it once the wizard leaves the first page.
            _pnEditorPanel.Controls.Add(btnCancel);
            btnCancel.BringToFront();
            btnCancel.Enabled = false;
            m_oSTUConnectDetails.ClientTimeZoneID = TimeZoneInfo.Local.Id;
            // The form is bound to the parameters object before any combo box is filled, so the
            // change handlers that fire during filling write into this instance.
            BSSTUConfig.DataSource = m_oSTUConnectDetails;

            // Loads every enum value; the panel-link and report-format handlers narrow these lists
            // later.
            foreach (EPanelReportingFormat format in Enum.GetValues(typeof (EPanelReportingFormat)))
            {
                m_EPanelReportingFormats.Add(format);
            }
            foreach (EnrollmentConnectParameters.StuModels model in Enum.GetValues(typeof(EnrollmentConnectParameters.StuModels)).Cast<EnrollmentConnectParameters.StuModels>())
            {
                m_oStuModels.Add(model);
            }
            foreach (EPanelCommsMethod paneling in Enum.GetValues(typeof(EPanelCommsMethod)).Cast<EPanelCommsMethod>())
            {
                m_EPanelCommsMethods.Add(paneling);
            }

            cmbAlarmPanelType.DataSource = Enum.GetValues(typeof (ESecuritelPanelType));
            cmbPanelLink.DataSource = m_EPanelCommsMethods;
            // Setting DataSource and then SelectedItem can raise SelectedIndexChanged. That runs
            // cmbPanelLink_SelectedIndexChanged, which prunes m_EPanelReportingFormats before
            // cmbReportingFormat is bound to it.
            cmbPanelLink.SelectedItem = EPanelCommsMethod.DiallerCap;
            
            cmbReportingFormat.DataSource = m_EPanelReportingFormats;
            cmbDeviceModel.DataSource = m_oStuModels;

            var lUser = ProcessorSession.Instance.SessionUser;
            // Only admins or users with CanEnrolSTU can edit the phone number box.
            pnlStuConfigDetails.Enabled = lUser.IsAdmin || lUser.CanEnrolSTU;

            // A user tied to a bureau cannot choose a different one. _rbBureaus_VisibleChanged
            // also enforces this.
            if (lUser.Bureau != null)
            {
                beBureau.Enabled = false;
            }
            
            // Init runs before m_DataCntxt is assigned, so Init must not use the data context.
            Init();
            m_DataCntxt = ProcessorSession.Instance.ProcessorRoot.GetRemoteDataContext();

            // Global settings come from the first row. SkipSkycommandOnStuEnrollment decides
            // whether the model fields show.
            _sysConfigGlobal = m_DataCntxt.GetFirstItem<SystemConfigGlobal>(null);
            lblStuModel.Visible = _sysConfigGlobal.SkipSkycommandOnStuEnrollment;
            lblDeviceModel.Visible = _sysConfigGlobal.SkipSkycommandOnStuEnrollment;
            cmbDeviceModel.Visible = _sysConfigGlobal.SkipSkycommandOnStuEnrollment;
            cbModel.Visible = _sysConfigGlobal.SkipSkycommandOnStuEnrollment;
        }

        #region Constructors
        /// <summary>
        /// Opens the wizard for an existing device. It relies on this() having set m_DataCntxt, and
        /// the ID must resolve, because SetupUIForSTU reads dDevice.ID first.
        /// </summary>
        public EnrollmentForm(Guid stuID) : this()
        {
            STU dDevice = m_DataCntxt.GetItemByID<STU>(stuID);
            SetupUIForSTU(dDevice);
        }
        
        private void SetupUIForSTU(STU dDevice)
        {
            // Setting this ID lets UpdateSTUConfigOnSelectionChange refresh the status panel for
            // this device.
            m_CurSTUID = dDevice.ID;
            m_oSTUConnectDetails = new EnrollmentConnectParameters(dDevice, string.Empty);
            _stuConfigDevice1.DisplayStu(STUSlim.FromSTU(dDevice));
            BSSTUConfig.DataSource = m_oSTUConnectDetails;
            // ResetBindings(false) pushes the new object's values into every bound control.
            BSSTUConfig.ResetBindings(false);
            // A GenericSkyTunnelDevice model skips only the panel-link page. A SkyTunnelDevice
            // product type skips both the panel-link and report-format pages. Nothing here sets
            // Skip back to false.
            if (dDevice.DeviceModel == EnrollmentConnectParameters.StuModels.GenericSkyTunnelDevice)
            {
                _rbPanelLinks.Skip = true;
            }
            else if (dDevice.ProductType == IPFastMessage.ProductType.SkyTunnelDevice)
            {
                _rbPanelLinks.Skip = true;
                _rbReportFormats.Skip = true;
            }
            // Get the comm methods supported by this STU.
            m_EPanelCommsMethods.Clear();
            List<EPanelCommsMethod> commMethods =
                new STUVersionInfo(dDevice).SupportedPanelCommsFormats.ToList();
            foreach (EPanelCommsMethod method in commMethods)
            {
                m_EPanelCommsMethods.Add(method);
            }
            // cmbPanelLink is bound to this list, so it now offers only the methods this device
            // version supports.
            m_EPanelCommsMethods.ResetBindings();

            // Selections are applied after the lists are refreshed, so the stored values can be
            // found. Each assignment may fire a change handler that writes into the new parameters
            // object.
            cmbPlans.SelectedItem = dDevice.Plan;
            cmbAlarmPanelType.SelectedItem = dDevice.SecuritelPanelType;
            cmbPanelLink.SelectedItem = dDevice.PanelCommsMethod;
            cmbReportingFormat.SelectedItem = dDevice.ReportingFormat;
            if (string.IsNullOrEmpty(dDevice.ProductModelName))
            {
                // With no stored model name, the first model in the list is chosen.
                cmbDeviceModel.SelectedIndex = 0;
            }
            else
            {
                cmbDeviceModel.SelectedItem = MIPCommon.EnumDescriptionConverter.TryConvertEnum<EnrollmentConnectParameters.StuModels>(dDevice.ProductModelName);
            }
        }

        private void Init()
        {
            ProcessorSession oApp = ProcessorSession.Instance;
            m_StuStateManager = oApp.StateManager;
            m_oSTUManager = oApp.StateObserver;
            // m_LPlans backs cmbPlans. cmbPlans_SelectedIndexChanged looks up the selected Plan
            // object from this list.
            m_LPlans = oApp.GetBindingList<Plan>(
                "PlanName",
                true);

            cmbPlans.DataSource = m_LPlans;
            cmbPlans.DisplayMember = "PlanName";
            cmbPlans.ValueMember = "ID";

            DBUser oUser = oApp.SessionUser;

            if (oUser.CanChangeSTUPlan)
            {
                cmbPlans.Enabled = true;
            }
            else
            {
                cmbPlans.Enabled = false;
            }

            // Users without a bureau get the session's full bureau list with the placeholder at
            // the top. Bureau-bound users get a list holding only their own bureau.
            if (oUser.Bureau == null)
            {
                m_CmBureauData = oApp.GetBindingList<Bureau>(StringTable.ReadString(13336), true);
                m_CmBureauData.Insert(0, DEFAULT_DUMMY_BUREAU);
                recentyViewedBureauBs.DataSource = m_CmBureauData;
            }
            else
            {
                m_CmBureauData.Insert(0, oUser.Bureau);
                recentyViewedBureauBs.DataSource = m_CmBureauData;
            }

            var enrolDefaults = oApp.StateManager.GetEnrollmentDefaults();
            m_oSTUConnectDetails.ClientCode = enrolDefaults.NextClientCode;
            // If the default plan ID is not in m_LPlans, SelectedValue leaves SelectedIndex at -1.
            // The code below then falls back to the first plan. With zero plans nothing is
            // selected and PlanID is left unset.
            cmbPlans.SelectedValue = enrolDefaults.DefaultPlanID;

            if(cmbPlans.SelectedIndex < 0)
            {
                // Default plan probably not valid anymore, so just pick first
                if(m_LPlans.Count > 0)
                {
                    cmbPlans.SelectedIndex = 0; 
                }
            }

            // Unsubscribed in EnrollmentForm_FormClosing. The two must stay paired, or the
            // observer keeps calling into a closed form.
            m_oSTUManager.StuRecordChanged += UpdateSTUConfigOnSelectionChange;

        }

        #endregion


        private void UpdateSTUConfigOnSelectionChange(object sender, StuRecordChangedArgs e)
        {
            // Ignores deletions, summaries with no database record, other devices, and any event
            // that arrives before a device is loaded.
            if (e.ChangeType == EChangeType.Delete ||
                e.StuSummary.DBStu == null ||
                !m_CurSTUID.Equals(e.StuID) ||
                Guid.Empty == m_CurSTUID)
            {
                return;
            }

            _stuConfigDevice1.DisplayStu(e.StuSummary.DBStu);
        }

        #region Control and Button Events

        /// <summary>
        /// Wired to cmbReportingFormat.SelectedIndexChanged. The type check skips a null selection,
        /// which can happen while the list is being rebound or pruned.
        /// </summary>
        private void rbReportFormat_CheckedChanged(object sender, EventArgs e)
        {
            if (!(cmbReportingFormat.SelectedItem is EPanelReportingFormat))
            {
                return;
            }

            m_oSTUConnectDetails.ReportingFormat = (EPanelReportingFormat) cmbReportingFormat.SelectedItem;
        }

        private void rbAlarmType_CheckedChanged(object sender, EventArgs e)
        {
            if (!(cmbAlarmPanelType.SelectedItem is ESecuritelPanelType))
            {
                return;
            }

            m_oSTUConnectDetails.SectelPanelType = (ESecuritelPanelType) cmbAlarmPanelType.SelectedItem;
        }

        /// <summary>
        /// Copies the selected method into the parameters. Alarm panel type is shown only for
        /// Sectel and ConceptHL; for any other method it is reset to the first type and hidden. The
        /// reporting formats are then recomputed.
        /// </summary>
        private void cmbPanelLink_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(cmbPanelLink.SelectedItem is EPanelCommsMethod))
                return;
            EPanelCommsMethod method = (EPanelCommsMethod)cmbPanelLink.SelectedItem;
            m_oSTUConnectDetails.SerialCommsMethod = method;

            if (method == EPanelCommsMethod.Sectel ||
                method == EPanelCommsMethod.ConceptHL)
            {
                cmbAlarmPanelType.Enabled = true;
                lblAlarmPanelType.Visible = true;
                cmbAlarmPanelType.Visible = true;
            }
            else
            {
                // Guards against an empty list, where SelectedIndex = 0 would throw.
                if (cmbAlarmPanelType.Items.Count > 0)
                {
                    cmbAlarmPanelType.SelectedIndex = 0;
                }

                cmbAlarmPanelType.Enabled = false;
                lblAlarmPanelType.Visible = false;
                cmbAlarmPanelType.Visible = false;
            }
            SetAvailableReportingFormats();
        }

        /// <summary>
        /// The cast assumes cmbPanelLink holds an EPanelCommsMethod; the only caller checks this
        /// first. Each text format is kept exactly when its base format is present. For example,
        /// with a Sectel link IRFast and IRFast_Integriti are removed, and then IRFastText and
        /// IRFastText_Integriti are removed too.
        /// </summary>
        private void SetAvailableReportingFormats()
        {
            EPanelCommsMethod method = (EPanelCommsMethod)cmbPanelLink.SelectedItem;
            if (method == EPanelCommsMethod.DiallerCapAdemcoFast ||
                method == EPanelCommsMethod.DiallerCap)
            {
                ReInsertValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFast);
                ReInsertValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFast_Integriti);
            }
            else
            {
                // All other comms are serial based, this means they
                // are not captable of sending data in the
                // Pager or Format18Bit formats.
                RemoveValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFast);
                RemoveValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFast_Integriti);
            }
            
            if (m_EPanelReportingFormats.Contains(EPanelReportingFormat.IRFast))
            {
                ReInsertValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFastText);
            }
            else
            {
                RemoveValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFastText);
            }
            
            if (m_EPanelReportingFormats.Contains(EPanelReportingFormat.IRFast_Integriti))
            {
                ReInsertValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFastText_Integriti);
            }
            else
            {
                RemoveValue(m_EPanelReportingFormats, EPanelReportingFormat.IRFastText_Integriti);
            }
        }

        /// <summary>
        /// Removing a value that is absent is a no-op, so repeated calls are harmless.
        /// </summary>
        private static void RemoveValue<T>(BindingList<T> list, T value)
        {
            if (list.Contains(value))
                list.Remove(value);
        }

        /// <summary>
        /// Adds only when the value is absent, and always at the end. A value removed and later
        /// restored therefore moves to the bottom of the combo box.
        /// </summary>
        private static void ReInsertValue<T>(BindingList<T> list, T value)
        {
            if (!list.Contains(value))
                list.Add(value);
        }

        private void _rbStuDetails_NextClick(object sender, MessageEventArgs e)
        {
            // A failed validation pins the wizard to this page.
            if (!ValidateThis(m_oSTUConnectDetails))
            {
                e.Page = _rbStuDetails;
                return;
            }
        }

        private void _rbPlanSel_NextClick(object sender, MessageEventArgs e)
        {
            // The device is saved as soon as a plan is chosen. On failure the wizard stays on the
            // plan page.
            if (!CreateOrUpgradeSTU())
            {
                e.Page = _rbPlanSel;
            }
        }

        /// <summary>
        /// Runs both when the page is shown and when it is hidden. It shows the cancel hint only
        /// while the page is visible, and resolves the stored BureauID to a Bureau, falling back to
        /// the placeholder.
        /// </summary>
        private void _rbBureaus_VisibleChanged(object sender, EventArgs e)
        {
            lblCancelInfo.Visible = _rbBureaus.Visible;
            if (_rbBureaus.Visible)
            {
                btnCancel.BringToFront();
                lblCancelInfo.BringToFront();
            }
            DBUser dbUser = ProcessorSession.Instance.SessionUser;
            if (dbUser.Bureau == null)
            {
                beBureau.EditValue =
                    m_DataCntxt.GetItemByID<Bureau>(m_oSTUConnectDetails.BureauID) ??
                    DEFAULT_DUMMY_BUREAU;
            }
            else
            {
                beBureau.Enabled = false;
                beBureau.EditValue = dbUser.Bureau;
            }
        }

        private void _rbBureaus_NextClick(object sender, MessageEventArgs e)
        {
            if (beBureau.EditValue != null)
            {
                // Picking the placeholder stores its ID as BureauID. The device is then saved
                // again with the bureau included.
                m_oSTUConnectDetails.BureauID = ((Bureau)beBureau.EditValue).ID;
            }
            if (!CreateOrUpgradeSTU())
            {
                e.Page = _rbBureaus;
                return;
            }
        }

        #endregion

        #region Write Start button events
        /// <summary>
        /// Wired to PageEntered. Next stays disabled and the bar restarts at 0 until
        /// OnContactStatus reports a successful contact. Contact begins only if an enrollment
        /// object could be obtained.
        /// </summary>
        private void rbWriteReady_VisibilityChanged(object sender, EventArgs e)
        {
            _pnEditorPanel.NextEnabled = false;
            
            _stuConfigDevice1.Visible = false;
            
            _pbrReady.Value = 0;
            if (CreateSTUEnrollment())
            {
                m_IStuEnrollment.BeginContactSTU();
            }
        }

        /// <summary>
        /// Both Back and Next use this handler, so any contact still running is cancelled when
        /// leaving the page in either direction.
        /// </summary>
        private void rbWriteReady_Leaving(object sender, MessageEventArgs e)
        {
            if(m_IStuEnrollment != null)
                m_IStuEnrollment.CancelContactSTU();
        }

        #endregion

        private void _rbPanelLinks_NextClick(object sender, MessageEventArgs e)
        {
            // When the link method has no alarm panel type and only one reporting format remains,
            // the format page has nothing to choose, so it is skipped. In every other case it is
            // shown again.
            if (!cmbAlarmPanelType.Enabled)
            {
                if (m_EPanelReportingFormats.Count == 1)
                {
                    _rbReportFormats.Skip = true;
                    return;
                }
            }

            _rbReportFormats.Skip = false;
        }

        private void rbWriteProgramming_PageEntered(object sender, EventArgs e)
        {
            
                // Saves the device again and starts the write. Any exception is caught and only
                // its message goes to the console, so Next stays disabled.
                try
                {

                    _pnEditorPanel.NextEnabled = false;
                    if (CreateOrUpgradeSTU() && CreateSTUEnrollment())
                    {
                        m_IStuEnrollment.BeginWriteConfig();
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
        }

        private void rbWriteProgramming_BackClick(object sender, MessageEventArgs e)
        {
            // Requires m_IStuEnrollment to be set; that happens once CreateSTUEnrollment succeeds.
            m_IStuEnrollment.CancelWriteConfig();
        }

        /// <summary>
        /// Stops the write session, keeps the wizard on the final page, and locks all navigation.
        /// FinishEnrollment is queued through UiDispatcher.BeginInvoke instead of being called
        /// inline.
        /// </summary>
        private void rbWriteProgramming_NextClick(object sender, MessageEventArgs e)
        {
            m_IStuEnrollment.CancelWriteConfig();
            e.Page = rbWriteProgramming;

            _linkStatusLabel.Visible = true;
            _linkStatusLabel.ShowStatus(StringTable.ReadString(33700), SystemColors.ControlText, true);
            _linkStatusLabel.BringToFront();
            _pnEditorPanel.BackEnabled = false;
            _pnEditorPanel.CancelEnabled = false;
            _pnEditorPanel.NextEnabled = false;
            UiDispatcher.BeginInvoke(new MethodInvoker(FinishEnrollment), Array.Empty<object>());
        }

        private void _pnEditorPanel_PageChanged(object sender, EventArgs e)
        {
            // Cancel is available on every page except the first.
            btnCancel.Enabled = _pnEditorPanel.Page != _rbStuDetails;
        }

        #region Panel Writing Code
        /// <summary>
        /// A Guid.Empty DeviceID creates a new device; any other ID upgrades the existing one. The
        /// UI is then rebuilt from the returned record. Any exception is shown to the user and
        /// reported as false.
        /// </summary>
        private bool CreateOrUpgradeSTU()
        {
            try
            {
                STU upgradedDevice;

                if (m_oSTUConnectDetails.DeviceID == Guid.Empty)
                {
                    upgradedDevice = m_StuStateManager.CreateNewDevice(m_oSTUConnectDetails);
                }
                else
                {
                    upgradedDevice = m_StuStateManager.UpgradeExistingDevice(m_oSTUConnectDetails);
                }

                SetupUIForSTU(upgradedDevice);
            }
            catch (Exception ex)
            {
                DialogResult dlgRes = MessageBox.Show(StringTable.ReadString(33747) + ex.Message,StringTable.ReadString(33828),MessageBoxButtons.OK,MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void cmbPlans_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Non-Plan selections, including none at index -1, are ignored. NetworkProfile must be
            // non-null for the detail fields to fill.
            Plan plan = cmbPlans.SelectedItem as Plan;
            if (plan == null)
                return;
           
            m_oSTUConnectDetails.PlanID = plan.ID;
            tePlanName.Text = plan.PlanName;
            teNetworkProfile.Text = plan.NetworkProfile.ProfileName;
        }

        private void EnrollmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Releases the remote enrollment object and detaches from the state observer that Init
            // subscribed to.
            IR.RPC.Util.ReleaseRemoteObject(m_IStuEnrollment);
            m_IStuEnrollment = null;
            m_oSTUManager.StuRecordChanged -= UpdateSTUConfigOnSelectionChange;
        }

        /// <summary>
        /// A call from another thread re-posts itself to the UI thread with BeginInvoke.
        /// PercentComplete is cast to int for the bar, whose default range is 0 to 100. Next is
        /// enabled only when an event is both successful and complete.
        /// </summary>
        void OnWritingStatus(object sender, EnrollStatusEventArgs e)
        {
            if (this.InvokeRequired)
            {
                IAsyncResult ar = this.BeginInvoke(new EventHandler<EnrollStatusEventArgs>(OnWritingStatus), new object[] {sender, e});
                return;
            }

            _pgWriting.Text = e.EventDescription;
            _pb_WriteProgress.Value = (int)e.PercentComplete;
            if (e.Success)
            {
                if (e.Complete)
                {
                    _pnEditorPanel.NextEnabled = true;
                    _pnEditorPanel.BackEnabled = false;
                    _pnEditorPanel.CancelEnabled = false;
                }
            }
        }

        void OnContactStatus(object sender, EnrollStatusEventArgs e)
        {
            if (this.InvokeRequired)
            {
                IAsyncResult ar = this.BeginInvoke(new EventHandler<EnrollStatusEventArgs>(OnContactStatus), new object[] {sender, e});
                return;
            }
            // Late or out-of-order updates cannot move the bar backwards. For example, with the
            // bar at 40, an event reporting 30 is dropped.
            if (e.PercentComplete < _pbrReady.Value)
            {
                return;
            }
            _pbrReady.Value = (int)e.PercentComplete;
            _lblContactingProgress.Text = e.EventDescription;

            // Only a complete, successful contact unlocks Next and calls ContactSucceeded, which
            // may turn Next off again.
            if (e.Complete)
            {
                if (e.Success)
                {
                    _pnEditorPanel.NextEnabled = true;
                    _pnEditorPanel.CancelEnabled = false;
                    _pnEditorPanel.BackEnabled = false;
                    ContactSucceeded();
                }
            }
        }

        private bool ValidateThis(object oFormToValidate)
        {
            // Objects without IDataErrorInfo, and objects with an empty Error, pass. Otherwise the
            // message is filtered by HandleERR_DEVICE_NOT_CONNECTED, and if nothing is left the
            // check still passes.
            IDataErrorInfo oForm = oFormToValidate as IDataErrorInfo;

            if (oForm == null || string.IsNullOrEmpty(oForm.Error))
            {
                return true;
            }

            string dlgTitle = StringTable.ReadString(33867);
            string errorMsg = HandleERR_DEVICE_NOT_CONNECTED(oForm, oForm.Error);

            if (string.IsNullOrEmpty(errorMsg))
            {
                return true;
            }

            MessageBox.Show(errorMsg, dlgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// For this case only we ignore this one error message as it may be a valid error, but
        /// we still want to allow the user to move onto the next form.
        /// </summary>
        private string HandleERR_DEVICE_NOT_CONNECTED(IDataErrorInfo oForm, string errMsg)
        {
            // Only applies when the device has a summary and its SKY_TUNNEL path is Active. The
            // per-property error under key 29431, the same key txtStuIdentifier binds to, is then
            // cut out of the combined message. If that was the only error, the result is empty and
            // validation passes.
            if (m_oSTUManager.GetSummary(m_oSTUConnectDetails.DeviceID) != null)
            {
                PathDynamicState tunnel;
                if (
                    m_oSTUManager.GetSummary(m_oSTUConnectDetails.DeviceID).PathState.TryGetValue(
                        IPFastMessage.Path.SKY_TUNNEL, out tunnel) && tunnel.PathState == EPathState.Active)
                {
                    string deviceError = oForm[StringTable.ReadString(29431)];
                    if (!string.IsNullOrEmpty(deviceError))
                    {
                        return errMsg.Replace(deviceError, string.Empty);
                    }
                }
            }

            return errMsg;
        }

        private void SetupEvents(IStuEnrollment oEnrollment)
        {
            // Passing the current object again returns early, so its events are not subscribed
            // twice.
            if (oEnrollment == m_IStuEnrollment)
            {
                return;
            }
            if (m_IStuEnrollment != null)
            {
                // The previous remote object is released before the new one is adopted and
                // subscribed.
                IR.RPC.Util.ReleaseRemoteObject(m_IStuEnrollment);
            }
            m_IStuEnrollment = oEnrollment;
            m_IStuEnrollment.ContactStatus += OnContactStatus;
            m_IStuEnrollment.WriteProgrammingStatus += OnWritingStatus;
        }

        private void ApplyGenerationSettings()
        {
            bool isGeneration3 = false;
            bool displayImages = false;

            // GenericSkyTunnelDevice skips only the panel-link page. The FE3000 generation skips
            // both the panel-link and report-format pages. Any other device has both pages shown.
            if (m_oSTUConnectDetails.Model == EnrollmentConnectParameters.StuModels.GenericSkyTunnelDevice)
            {
                isGeneration3 = true;
            }
            else if (m_oSTUConnectDetails.GetStuGenerationType() == EnrollmentConnectParameters.StuGenerationTypes.FE3000)
            {
                isGeneration3 = true;
                displayImages = true;
            }
            _rbPanelLinks.Skip = isGeneration3;
            _rbReportFormats.Skip = displayImages;

            // The panel-link list is rebound to every enum value, widening what SetupUIForSTU
            // narrowed. The previous choice is then restored, and that can trigger
            // cmbPanelLink_SelectedIndexChanged again.
            object lastMethod = cmbPanelLink.SelectedItem;

            cmbPanelLink.DataSource =
                ArrayList.Adapter(Enum.GetValues(typeof(EPanelCommsMethod))
                                       .Cast<EPanelCommsMethod>().ToList()).ToArray();

            cmbPanelLink.SelectedItem = lastMethod;
        }

        private void ContactSucceeded()
        {
            ApplyGenerationSettings();
            if (!_stuConfigDevice1.Visible)
            {
                _stuConfigDevice1.Visible = true;
            }
            // Next now follows the status panel's StatusOk, overriding the enable set just before
            // by OnContactStatus.
            _pnEditorPanel.NextEnabled = _stuConfigDevice1.StatusOk;
        }

        private bool CreateSTUEnrollment()
        {
            try
            {

                // A null result and a thrown exception both show an error and return false. The
                // callers then skip starting contact or the write.
                IStuEnrollment oEnrollment = m_StuStateManager.CreateSTUEnrollment(m_oSTUConnectDetails.DeviceID, string.Empty);
                if (oEnrollment == null)
                {
                    DialogResult dlgRes = MessageBox.Show(StringTable.ReadString(33900), StringTable.ReadString(33987), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                SetupEvents(oEnrollment);
                return true;
            }
            catch (Exception ex)
            {
                DialogResult dlgRes = MessageBox.Show(ex.Message, StringTable.ReadString(33987), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. The order in Pages.AddRange is the wizard page order.
        /// Several handlers are attached to events other than their names suggest, such as
        /// rbWriteReady_VisibilityChanged on PageEntered.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnrollmentForm));
            this.recentyViewedBureauBs = new System.Windows.Forms.BindingSource(this.components);
            this.BSSTUConfig = new System.Windows.Forms.BindingSource(this.components);
            this._pnEditorPanel = new MainPanel();
            this._rbStuDetails = new StatePanel();
            this.lblDeviceModel = new System.Windows.Forms.Label();
            this.cmbDeviceModel = new System.Windows.Forms.ComboBox();
            this.lblStuModel = new System.Windows.Forms.Label();
            this.cbModel = new System.Windows.Forms.TextBox();
            this.txtStuIdentifier = new System.Windows.Forms.TextBox();
            this.pnlStuConfigDetails = new PhoneNumberBox();
            this.lblPhoneNumber = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblDetailsInfo = new System.Windows.Forms.Label();
            this.lblDetailsTitle = new System.Windows.Forms.Label();
            this.lblStuIdentifier = new System.Windows.Forms.Label();
            this.rbWriteProgramming = new StatePanel();
            this._pgWriting = new System.Windows.Forms.Label();
            this._pb_WriteProgress = new System.Windows.Forms.ProgressBar();
            this.lblWriteInfo = new System.Windows.Forms.Label();
            this.lblWriteTitle = new System.Windows.Forms.Label();
            this.rbWriteReady = new StatePanel();
            this._stuConfigDevice1 = new StuStatusPanel();
            this._lblContactingProgress = new System.Windows.Forms.Label();
            this._pbrReady = new System.Windows.Forms.ProgressBar();
            this.lblContactInfo = new System.Windows.Forms.Label();
            this.lblContactTitle = new System.Windows.Forms.Label();
            this._rbReportFormats = new StatePanel();
            this.lblReportFormatInfo = new System.Windows.Forms.Label();
            this.lblReportFormatTitle = new System.Windows.Forms.Label();
            this.cmbReportingFormat = new System.Windows.Forms.ComboBox();
            this.cmbAlarmPanelType = new System.Windows.Forms.ComboBox();
            this.lblReportingFormat = new System.Windows.Forms.Label();
            this.lblAlarmPanelType = new System.Windows.Forms.Label();
            this._rbPanelLinks = new StatePanel();
            this.cmbPanelLink = new System.Windows.Forms.ComboBox();
            this.lblPanelLink = new System.Windows.Forms.Label();
            this.lblPanelLinkTitle = new System.Windows.Forms.Label();
            this.lblPanelLinkInfo = new System.Windows.Forms.Label();
            this._rbBureaus = new StatePanel();
            this.beBureau = new DevExpress.XtraEditors.LookUpEdit();
            this.lblBureau = new System.Windows.Forms.Label();
            this.lblBureauInfo = new System.Windows.Forms.Label();
            this.lblBureauTitle = new System.Windows.Forms.Label();
            this._rbPlanSel = new StatePanel();
            this.tlpPlanDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblPlanName = new System.Windows.Forms.Label();
            this.lblNetworkProfile = new System.Windows.Forms.Label();
            this.teNetworkProfile = new System.Windows.Forms.TextBox();
            this.tePlanName = new System.Windows.Forms.TextBox();
            this.lblPlan = new System.Windows.Forms.Label();
            this.cmbPlans = new System.Windows.Forms.ComboBox();
            this.lblPlanInfo = new System.Windows.Forms.Label();
            this.lblPlanTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this._linkStatusLabel = new StatusLabel();
            this.lblCancelInfo = new System.Windows.Forms.Label();
            this._infoBanner = new InfoBanner();
            this.errorProvider = new BoundErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.recentyViewedBureauBs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSSTUConfig)).BeginInit();
            this._pnEditorPanel.SuspendLayout();
            this._rbStuDetails.SuspendLayout();
            this.rbWriteProgramming.SuspendLayout();
            this.rbWriteReady.SuspendLayout();
            this._rbReportFormats.SuspendLayout();
            this._rbPanelLinks.SuspendLayout();
            this._rbBureaus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beBureau.Properties)).BeginInit();
            this._rbPlanSel.SuspendLayout();
            this.tlpPlanDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // recentyViewedBureauBs
            // 
            this.recentyViewedBureauBs.DataSource = typeof(Bureau);
            // 
            // BSSTUConfig
            // 
            this.BSSTUConfig.DataSource = typeof(EnrollmentConnectParameters);
            // 
            // _pnEditorPanel
            // 
            this._pnEditorPanel.Controls.Add(this._rbPanelLinks);
            this._pnEditorPanel.Controls.Add(this._rbBureaus);
            this._pnEditorPanel.Controls.Add(this._rbPlanSel);
            this._pnEditorPanel.Controls.Add(this._rbStuDetails);
            this._pnEditorPanel.Controls.Add(this.rbWriteProgramming);
            this._pnEditorPanel.Controls.Add(this.rbWriteReady);
            this._pnEditorPanel.Controls.Add(this._rbReportFormats);
            this._pnEditorPanel.Controls.Add(this.btnCancel);
            this._pnEditorPanel.Controls.Add(this._linkStatusLabel);
            this._pnEditorPanel.Controls.Add(this.lblCancelInfo);
            this._pnEditorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnEditorPanel.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pnEditorPanel.Location = new System.Drawing.Point(0, 64);
            this._pnEditorPanel.Name = StringTable.ReadString(34046);
            this._pnEditorPanel.NavigationVisible = true;
            this._pnEditorPanel.NavigationPadding = 3;
            this._pnEditorPanel.Pages.AddRange(new StatePanel[] {
            this._rbStuDetails,
            this._rbPlanSel,
            this._rbBureaus,
            this._rbPanelLinks,
            this._rbReportFormats,
            this.rbWriteReady,
            this.rbWriteProgramming});
            this._pnEditorPanel.Size = new System.Drawing.Size(614, 361);
            this._pnEditorPanel.TabIndex = 1;
            this._pnEditorPanel.PageChanged += new System.EventHandler(this._pnEditorPanel_PageChanged);
            // 
            // _rbStuDetails
            // 
            this._rbStuDetails.Controls.Add(this.lblDeviceModel);
            this._rbStuDetails.Controls.Add(this.cmbDeviceModel);
            this._rbStuDetails.Controls.Add(this.lblStuModel);
            this._rbStuDetails.Controls.Add(this.cbModel);
            this._rbStuDetails.Controls.Add(this.txtStuIdentifier);
            this._rbStuDetails.Controls.Add(this.pnlStuConfigDetails);
            this._rbStuDetails.Controls.Add(this.lblPhoneNumber);
            this._rbStuDetails.Controls.Add(this.txtDescription);
            this._rbStuDetails.Controls.Add(this.lblDescription);
            this._rbStuDetails.Controls.Add(this.lblDetailsInfo);
            this._rbStuDetails.Controls.Add(this.lblDetailsTitle);
            this._rbStuDetails.Controls.Add(this.lblStuIdentifier);
            this._rbStuDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rbStuDetails.IsFinalPage = false;
            this._rbStuDetails.Location = new System.Drawing.Point(0, 0);
            this._rbStuDetails.Name = StringTable.ReadString(34063);
            this._rbStuDetails.Size = new System.Drawing.Size(614, 313);
            this._rbStuDetails.Skip = false;
            this._rbStuDetails.TabIndex = 1;
            this._rbStuDetails.NextClick += new MessageEventHandler(this._rbStuDetails_NextClick);
            // 
            // lblDeviceModel
            // 
            this.lblDeviceModel.AutoSize = true;
            this.lblDeviceModel.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeviceModel.Location = new System.Drawing.Point(16, 191);
            this.lblDeviceModel.Name = StringTable.ReadString(34100);
            this.lblDeviceModel.Size = new System.Drawing.Size(41, 13);
            this.lblDeviceModel.TabIndex = 11;
            this.lblDeviceModel.Text = StringTable.ReadString(18810);
            // 
            // cmbDeviceModel
            // 
            this.cmbDeviceModel.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(34117), this.BSSTUConfig, StringTable.ReadString(18810), true));
            this.cmbDeviceModel.FormattingEnabled = true;
            this.cmbDeviceModel.Location = new System.Drawing.Point(163, 188);
            this.cmbDeviceModel.Name = StringTable.ReadString(34144);
            this.cmbDeviceModel.Size = new System.Drawing.Size(228, 21);
            this.cmbDeviceModel.TabIndex = 10;
            // 
            // lblStuModel
            // 
            this.lblStuModel.AutoSize = true;
            this.lblStuModel.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStuModel.Location = new System.Drawing.Point(16, 164);
            this.lblStuModel.Name = StringTable.ReadString(34165);
            this.lblStuModel.Size = new System.Drawing.Size(89, 13);
            this.lblStuModel.TabIndex = 9;
            this.lblStuModel.Text = StringTable.ReadString(34194);
            // 
            // cbModel
            // 
            this.cbModel.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.BSSTUConfig, StringTable.ReadString(29674), true));
            this.cbModel.Location = new System.Drawing.Point(163, 161);
            this.cbModel.Name = StringTable.ReadString(34219);
            this.cbModel.Size = new System.Drawing.Size(228, 21);
            this.cbModel.TabIndex = 7;
            // 
            // txtStuIdentifier
            // 
            this.txtStuIdentifier.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtStuIdentifier.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.BSSTUConfig, StringTable.ReadString(29431), true));
            this.txtStuIdentifier.Location = new System.Drawing.Point(163, 80);
            this.txtStuIdentifier.Name = StringTable.ReadString(34252);
            this.txtStuIdentifier.Size = new System.Drawing.Size(228, 21);
            this.txtStuIdentifier.TabIndex = 1;
            // 
            // pnlStuConfigDetails
            // 
            this.pnlStuConfigDetails.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pnlStuConfigDetails.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.BSSTUConfig, StringTable.ReadString(427), true));
            this.pnlStuConfigDetails.Location = new System.Drawing.Point(163, 107);
            this.pnlStuConfigDetails.Mask = StringTable.ReadString(34287);
            this.pnlStuConfigDetails.Name = StringTable.ReadString(34304);
            this.pnlStuConfigDetails.Size = new System.Drawing.Size(73, 21);
            this.pnlStuConfigDetails.TabIndex = 2;
            this.pnlStuConfigDetails.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblPhoneNumber
            // 
            this.lblPhoneNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPhoneNumber.AutoSize = true;
            this.lblPhoneNumber.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNumber.Location = new System.Drawing.Point(16, 110);
            this.lblPhoneNumber.Name = StringTable.ReadString(34335);
            this.lblPhoneNumber.Size = new System.Drawing.Size(70, 13);
            this.lblPhoneNumber.TabIndex = 4;
            this.lblPhoneNumber.Text = StringTable.ReadString(404);
            // 
            // txtDescription
            // 
            this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding(StringTable.ReadString(3570), this.BSSTUConfig, StringTable.ReadString(34362), true));
            this.txtDescription.Location = new System.Drawing.Point(163, 134);
            this.txtDescription.Name = StringTable.ReadString(34379);
            this.txtDescription.Size = new System.Drawing.Size(332, 21);
            this.txtDescription.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(16, 137);
            this.lblDescription.Name = StringTable.ReadString(34406);
            this.lblDescription.Size = new System.Drawing.Size(64, 13);
            this.lblDescription.TabIndex = 6;
            this.lblDescription.Text = StringTable.ReadString(18171);
            // 
            // lblDetailsInfo
            // 
            this.lblDetailsInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetailsInfo.Location = new System.Drawing.Point(3, 17);
            this.lblDetailsInfo.Name = StringTable.ReadString(34429);
            this.lblDetailsInfo.Size = new System.Drawing.Size(599, 39);
            this.lblDetailsInfo.TabIndex = 1;
            this.lblDetailsInfo.Text = StringTable.ReadString(34480);
            // 
            // lblDetailsTitle
            // 
            this.lblDetailsTitle.AutoSize = true;
            this.lblDetailsTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetailsTitle.Location = new System.Drawing.Point(3, 3);
            this.lblDetailsTitle.Name = StringTable.ReadString(34858);
            this.lblDetailsTitle.Size = new System.Drawing.Size(125, 13);
            this.lblDetailsTitle.TabIndex = 0;
            this.lblDetailsTitle.Text = StringTable.ReadString(34895);
            // 
            // lblStuIdentifier
            // 
            this.lblStuIdentifier.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStuIdentifier.AutoSize = true;
            this.lblStuIdentifier.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStuIdentifier.Location = new System.Drawing.Point(16, 83);
            this.lblStuIdentifier.Name = StringTable.ReadString(34936);
            this.lblStuIdentifier.Size = new System.Drawing.Size(86, 13);
            this.lblStuIdentifier.TabIndex = 2;
            this.lblStuIdentifier.Text = StringTable.ReadString(17732);
            // 
            // rbWriteProgramming
            // 
            this.rbWriteProgramming.Controls.Add(this._pgWriting);
            this.rbWriteProgramming.Controls.Add(this._pb_WriteProgress);
            this.rbWriteProgramming.Controls.Add(this.lblWriteInfo);
            this.rbWriteProgramming.Controls.Add(this.lblWriteTitle);
            this.rbWriteProgramming.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbWriteProgramming.IsFinalPage = true;
            this.rbWriteProgramming.Location = new System.Drawing.Point(0, 0);
            this.rbWriteProgramming.Name = StringTable.ReadString(34959);
            this.rbWriteProgramming.Size = new System.Drawing.Size(614, 313);
            this.rbWriteProgramming.Skip = false;
            this.rbWriteProgramming.TabIndex = 7;
            this.rbWriteProgramming.Visible = false;
            this.rbWriteProgramming.BackClick += new MessageEventHandler(this.rbWriteProgramming_BackClick);
            this.rbWriteProgramming.NextClick += new MessageEventHandler(this.rbWriteProgramming_NextClick);
            this.rbWriteProgramming.PageEntered += new System.EventHandler(this.rbWriteProgramming_PageEntered);
            // 
            // _pgWriting
            // 
            this._pgWriting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._pgWriting.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pgWriting.Location = new System.Drawing.Point(45, 108);
            this._pgWriting.Name = StringTable.ReadString(35004);
            this._pgWriting.Size = new System.Drawing.Size(528, 74);
            this._pgWriting.TabIndex = 15;
            this._pgWriting.Text = StringTable.ReadString(35049);
            this._pgWriting.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _pb_WriteProgress
            // 
            this._pb_WriteProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._pb_WriteProgress.Location = new System.Drawing.Point(45, 82);
            this._pb_WriteProgress.Name = StringTable.ReadString(35084);
            this._pb_WriteProgress.Size = new System.Drawing.Size(528, 23);
            this._pb_WriteProgress.TabIndex = 14;
            // 
            // lblWriteInfo
            // 
            this.lblWriteInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWriteInfo.Location = new System.Drawing.Point(3, 17);
            this.lblWriteInfo.Name = StringTable.ReadString(35115);
            this.lblWriteInfo.Size = new System.Drawing.Size(599, 39);
            this.lblWriteInfo.TabIndex = 13;
            this.lblWriteInfo.Text = StringTable.ReadString(35160);
            // 
            // lblWriteTitle
            // 
            this.lblWriteTitle.AutoSize = true;
            this.lblWriteTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWriteTitle.Location = new System.Drawing.Point(3, 3);
            this.lblWriteTitle.Name = StringTable.ReadString(35344);
            this.lblWriteTitle.Size = new System.Drawing.Size(224, 13);
            this.lblWriteTitle.TabIndex = 12;
            this.lblWriteTitle.Text = StringTable.ReadString(35379);
            // 
            // rbWriteReady
            // 
            this.rbWriteReady.Controls.Add(this._stuConfigDevice1);
            this.rbWriteReady.Controls.Add(this._lblContactingProgress);
            this.rbWriteReady.Controls.Add(this._pbrReady);
            this.rbWriteReady.Controls.Add(this.lblContactInfo);
            this.rbWriteReady.Controls.Add(this.lblContactTitle);
            this.rbWriteReady.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbWriteReady.IsFinalPage = false;
            this.rbWriteReady.Location = new System.Drawing.Point(0, 0);
            this.rbWriteReady.Name = StringTable.ReadString(35456);
            this.rbWriteReady.Size = new System.Drawing.Size(614, 313);
            this.rbWriteReady.Skip = false;
            this.rbWriteReady.TabIndex = 2;
            this.rbWriteReady.Visible = false;
            this.rbWriteReady.BackClick += new MessageEventHandler(this.rbWriteReady_Leaving);
            this.rbWriteReady.NextClick += new MessageEventHandler(this.rbWriteReady_Leaving);
            this.rbWriteReady.PageEntered += new System.EventHandler(this.rbWriteReady_VisibilityChanged);
            // 
            // _stuConfigDevice1
            // 
            this._stuConfigDevice1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._stuConfigDevice1.BackColor = System.Drawing.Color.Transparent;
            this._stuConfigDevice1.Location = new System.Drawing.Point(83, 157);
            this._stuConfigDevice1.Name = StringTable.ReadString(35497);
            this._stuConfigDevice1.Size = new System.Drawing.Size(453, 106);
            this._stuConfigDevice1.TabIndex = 12;
            this._stuConfigDevice1.Visible = false;
            // 
            // _lblContactingProgress
            // 
            this._lblContactingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._lblContactingProgress.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblContactingProgress.Location = new System.Drawing.Point(45, 105);
            this._lblContactingProgress.Name = StringTable.ReadString(35532);
            this._lblContactingProgress.Size = new System.Drawing.Size(528, 41);
            this._lblContactingProgress.TabIndex = 11;
            this._lblContactingProgress.Text = StringTable.ReadString(35049);
            this._lblContactingProgress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // _pbrReady
            // 
            this._pbrReady.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this._pbrReady.Location = new System.Drawing.Point(45, 79);
            this._pbrReady.Name = StringTable.ReadString(35583);
            this._pbrReady.Size = new System.Drawing.Size(528, 23);
            this._pbrReady.TabIndex = 10;
            // 
            // lblContactInfo
            // 
            this.lblContactInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblContactInfo.Location = new System.Drawing.Point(3, 17);
            this.lblContactInfo.Name = StringTable.ReadString(35620);
            this.lblContactInfo.Size = new System.Drawing.Size(599, 39);
            this.lblContactInfo.TabIndex = 9;
            this.lblContactInfo.Text = resources.GetString(StringTable.ReadString(35671));
            // 
            // lblContactTitle
            // 
            this.lblContactTitle.AutoSize = true;
            this.lblContactTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContactTitle.Location = new System.Drawing.Point(3, 3);
            this.lblContactTitle.Name = StringTable.ReadString(35732);
            this.lblContactTitle.Size = new System.Drawing.Size(266, 13);
            this.lblContactTitle.TabIndex = 8;
            this.lblContactTitle.Text = StringTable.ReadString(35773);
            // 
            // _rbReportFormats
            // 
            this._rbReportFormats.Controls.Add(this.lblReportFormatInfo);
            this._rbReportFormats.Controls.Add(this.lblReportFormatTitle);
            this._rbReportFormats.Controls.Add(this.cmbReportingFormat);
            this._rbReportFormats.Controls.Add(this.cmbAlarmPanelType);
            this._rbReportFormats.Controls.Add(this.lblReportingFormat);
            this._rbReportFormats.Controls.Add(this.lblAlarmPanelType);
            this._rbReportFormats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rbReportFormats.IsFinalPage = false;
            this._rbReportFormats.Location = new System.Drawing.Point(0, 0);
            this._rbReportFormats.Name = StringTable.ReadString(35868);
            this._rbReportFormats.Size = new System.Drawing.Size(614, 313);
            this._rbReportFormats.Skip = false;
            this._rbReportFormats.TabIndex = 16;
            // 
            // lblReportFormatInfo
            // 
            this.lblReportFormatInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReportFormatInfo.Location = new System.Drawing.Point(3, 17);
            this.lblReportFormatInfo.Name = StringTable.ReadString(35911);
            this.lblReportFormatInfo.Size = new System.Drawing.Size(599, 39);
            this.lblReportFormatInfo.TabIndex = 31;
            this.lblReportFormatInfo.Text = StringTable.ReadString(35964);
            // 
            // lblReportFormatTitle
            // 
            this.lblReportFormatTitle.AutoSize = true;
            this.lblReportFormatTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportFormatTitle.Location = new System.Drawing.Point(3, 3);
            this.lblReportFormatTitle.Name = StringTable.ReadString(36102);
            this.lblReportFormatTitle.Size = new System.Drawing.Size(186, 13);
            this.lblReportFormatTitle.TabIndex = 30;
            this.lblReportFormatTitle.Text = StringTable.ReadString(36151);
            // 
            // cmbReportingFormat
            // 
            this.cmbReportingFormat.FormattingEnabled = true;
            this.cmbReportingFormat.Location = new System.Drawing.Point(130, 80);
            this.cmbReportingFormat.Name = StringTable.ReadString(36212);
            this.cmbReportingFormat.Size = new System.Drawing.Size(367, 21);
            this.cmbReportingFormat.TabIndex = 8;
            this.cmbReportingFormat.SelectedIndexChanged += new System.EventHandler(this.rbReportFormat_CheckedChanged);
            // 
            // cmbAlarmPanelType
            // 
            this.cmbAlarmPanelType.FormattingEnabled = true;
            this.cmbAlarmPanelType.Location = new System.Drawing.Point(130, 116);
            this.cmbAlarmPanelType.Name = StringTable.ReadString(36253);
            this.cmbAlarmPanelType.Size = new System.Drawing.Size(367, 21);
            this.cmbAlarmPanelType.TabIndex = 9;
            this.cmbAlarmPanelType.SelectedIndexChanged += new System.EventHandler(this.rbAlarmType_CheckedChanged);
            // 
            // lblReportingFormat
            // 
            this.lblReportingFormat.AutoSize = true;
            this.lblReportingFormat.Location = new System.Drawing.Point(23, 83);
            this.lblReportingFormat.Name = StringTable.ReadString(36282);
            this.lblReportingFormat.Size = new System.Drawing.Size(91, 13);
            this.lblReportingFormat.TabIndex = 1;
            this.lblReportingFormat.Text = StringTable.ReadString(17827);
            // 
            // lblAlarmPanelType
            // 
            this.lblAlarmPanelType.AutoSize = true;
            this.lblAlarmPanelType.Location = new System.Drawing.Point(23, 119);
            this.lblAlarmPanelType.Name = StringTable.ReadString(36319);
            this.lblAlarmPanelType.Size = new System.Drawing.Size(60, 13);
            this.lblAlarmPanelType.TabIndex = 0;
            this.lblAlarmPanelType.Text = StringTable.ReadString(36344);
            // 
            // _rbPanelLinks
            // 
            this._rbPanelLinks.Controls.Add(this.cmbPanelLink);
            this._rbPanelLinks.Controls.Add(this.lblPanelLink);
            this._rbPanelLinks.Controls.Add(this.lblPanelLinkTitle);
            this._rbPanelLinks.Controls.Add(this.lblPanelLinkInfo);
            this._rbPanelLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rbPanelLinks.IsFinalPage = false;
            this._rbPanelLinks.Location = new System.Drawing.Point(0, 0);
            this._rbPanelLinks.Name = StringTable.ReadString(36365);
            this._rbPanelLinks.Size = new System.Drawing.Size(614, 313);
            this._rbPanelLinks.Skip = false;
            this._rbPanelLinks.TabIndex = 5;
            this._rbPanelLinks.Visible = false;
            this._rbPanelLinks.NextClick += new MessageEventHandler(this._rbPanelLinks_NextClick);
            // 
            // cmbPanelLink
            // 
            this.cmbPanelLink.FormattingEnabled = true;
            this.cmbPanelLink.Location = new System.Drawing.Point(130, 80);
            this.cmbPanelLink.Name = StringTable.ReadString(36402);
            this.cmbPanelLink.Size = new System.Drawing.Size(417, 21);
            this.cmbPanelLink.TabIndex = 7;
            this.cmbPanelLink.SelectedIndexChanged += new System.EventHandler(this.cmbPanelLink_SelectedIndexChanged);
            // 
            // lblPanelLink
            // 
            this.lblPanelLink.AutoSize = true;
            this.lblPanelLink.Location = new System.Drawing.Point(12, 83);
            this.lblPanelLink.Name = StringTable.ReadString(36445);
            this.lblPanelLink.Size = new System.Drawing.Size(113, 13);
            this.lblPanelLink.TabIndex = 39;
            this.lblPanelLink.Text = StringTable.ReadString(36470);
            // 
            // lblPanelLinkTitle
            // 
            this.lblPanelLinkTitle.AutoSize = true;
            this.lblPanelLinkTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPanelLinkTitle.Location = new System.Drawing.Point(3, 3);
            this.lblPanelLinkTitle.Name = StringTable.ReadString(36509);
            this.lblPanelLinkTitle.Size = new System.Drawing.Size(174, 13);
            this.lblPanelLinkTitle.TabIndex = 29;
            this.lblPanelLinkTitle.Text = StringTable.ReadString(36540);
            // 
            // lblPanelLinkInfo
            // 
            this.lblPanelLinkInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPanelLinkInfo.Location = new System.Drawing.Point(3, 17);
            this.lblPanelLinkInfo.Name = StringTable.ReadString(36595);
            this.lblPanelLinkInfo.Size = new System.Drawing.Size(599, 39);
            this.lblPanelLinkInfo.TabIndex = 30;
            this.lblPanelLinkInfo.Text = StringTable.ReadString(36642);
            // 
            // _rbBureaus
            // 
            this._rbBureaus.Controls.Add(this.beBureau);
            this._rbBureaus.Controls.Add(this.lblBureau);
            this._rbBureaus.Controls.Add(this.lblBureauInfo);
            this._rbBureaus.Controls.Add(this.lblBureauTitle);
            this._rbBureaus.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rbBureaus.IsFinalPage = false;
            this._rbBureaus.Location = new System.Drawing.Point(0, 0);
            this._rbBureaus.Name = StringTable.ReadString(36788);
            this._rbBureaus.Size = new System.Drawing.Size(614, 313);
            this._rbBureaus.Skip = false;
            this._rbBureaus.TabIndex = 14;
            this._rbBureaus.Visible = false;
            this._rbBureaus.NextClick += new MessageEventHandler(this._rbBureaus_NextClick);
            this._rbBureaus.VisibleChanged += new System.EventHandler(this._rbBureaus_VisibleChanged);
            // 
            // beBureau
            // 
            this.beBureau.Location = new System.Drawing.Point(130, 80);
            this.beBureau.Name = StringTable.ReadString(36813);
            this.beBureau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.beBureau.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(StringTable.ReadString(13336), StringTable.ReadString(13336), 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.beBureau.Properties.DataSource = this.recentyViewedBureauBs;
            this.beBureau.Properties.DisplayMember = StringTable.ReadString(13336);
            this.beBureau.Properties.NullText = StringTable.ReadString(36836);
            this.beBureau.Properties.ValueMember = StringTable.ReadString(36849);
            this.beBureau.Size = new System.Drawing.Size(354, 20);
            this.beBureau.TabIndex = 6;
            // 
            // lblBureau
            // 
            this.lblBureau.AutoSize = true;
            this.lblBureau.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBureau.Location = new System.Drawing.Point(12, 83);
            this.lblBureau.Name = StringTable.ReadString(36858);
            this.lblBureau.Size = new System.Drawing.Size(47, 13);
            this.lblBureau.TabIndex = 11;
            this.lblBureau.Text = StringTable.ReadString(18243);
            // 
            // lblBureauInfo
            // 
            this.lblBureauInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBureauInfo.Location = new System.Drawing.Point(3, 17);
            this.lblBureauInfo.Name = StringTable.ReadString(36877);
            this.lblBureauInfo.Size = new System.Drawing.Size(599, 39);
            this.lblBureauInfo.TabIndex = 10;
            this.lblBureauInfo.Text = StringTable.ReadString(36910);
            // 
            // lblBureauTitle
            // 
            this.lblBureauTitle.AutoSize = true;
            this.lblBureauTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBureauTitle.Location = new System.Drawing.Point(3, 3);
            this.lblBureauTitle.Name = StringTable.ReadString(37168);
            this.lblBureauTitle.Size = new System.Drawing.Size(137, 13);
            this.lblBureauTitle.TabIndex = 9;
            this.lblBureauTitle.Text = StringTable.ReadString(37193);
            // 
            // _rbPlanSel
            // 
            this._rbPlanSel.Controls.Add(this.tlpPlanDetails);
            this._rbPlanSel.Controls.Add(this.lblPlan);
            this._rbPlanSel.Controls.Add(this.cmbPlans);
            this._rbPlanSel.Controls.Add(this.lblPlanInfo);
            this._rbPlanSel.Controls.Add(this.lblPlanTitle);
            this._rbPlanSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rbPlanSel.IsFinalPage = false;
            this._rbPlanSel.Location = new System.Drawing.Point(0, 0);
            this._rbPlanSel.Name = StringTable.ReadString(37238);
            this._rbPlanSel.Size = new System.Drawing.Size(614, 313);
            this._rbPlanSel.Skip = false;
            this._rbPlanSel.TabIndex = 8;
            this._rbPlanSel.Visible = false;
            this._rbPlanSel.NextClick += new MessageEventHandler(this._rbPlanSel_NextClick);
            // 
            // tlpPlanDetails
            // 
            this.tlpPlanDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpPlanDetails.ColumnCount = 4;
            this.tlpPlanDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tlpPlanDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPlanDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlpPlanDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tlpPlanDetails.Controls.Add(this.lblPlanName, 0, 1);
            this.tlpPlanDetails.Controls.Add(this.lblNetworkProfile, 0, 0);
            this.tlpPlanDetails.Controls.Add(this.teNetworkProfile, 1, 0);
            this.tlpPlanDetails.Controls.Add(this.tePlanName, 1, 1);
            this.tlpPlanDetails.Location = new System.Drawing.Point(6, 107);
            this.tlpPlanDetails.Name = StringTable.ReadString(37259);
            this.tlpPlanDetails.RowCount = 3;
            this.tlpPlanDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPlanDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpPlanDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPlanDetails.Size = new System.Drawing.Size(605, 74);
            this.tlpPlanDetails.TabIndex = 11;
            // 
            // lblPlanName
            // 
            this.lblPlanName.AutoSize = true;
            this.lblPlanName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPlanName.Location = new System.Drawing.Point(3, 25);
            this.lblPlanName.Name = StringTable.ReadString(2341);
            this.lblPlanName.Size = new System.Drawing.Size(81, 25);
            this.lblPlanName.TabIndex = 15;
            this.lblPlanName.Text = StringTable.ReadString(37284);
            this.lblPlanName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblNetworkProfile
            // 
            this.lblNetworkProfile.AutoSize = true;
            this.lblNetworkProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNetworkProfile.Location = new System.Drawing.Point(3, 0);
            this.lblNetworkProfile.Name = StringTable.ReadString(37307);
            this.lblNetworkProfile.Size = new System.Drawing.Size(81, 25);
            this.lblNetworkProfile.TabIndex = 11;
            this.lblNetworkProfile.Text = StringTable.ReadString(37342);
            this.lblNetworkProfile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // teNetworkProfile
            // 
            this.teNetworkProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.teNetworkProfile.Location = new System.Drawing.Point(90, 3);
            this.teNetworkProfile.Name = StringTable.ReadString(37373);
            this.teNetworkProfile.ReadOnly = true;
            this.teNetworkProfile.Size = new System.Drawing.Size(345, 21);
            this.teNetworkProfile.TabIndex = 12;
            // 
            // tePlanName
            // 
            this.tlpPlanDetails.SetColumnSpan(this.tePlanName, 3);
            this.tePlanName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tePlanName.Location = new System.Drawing.Point(90, 28);
            this.tePlanName.Name = StringTable.ReadString(37412);
            this.tePlanName.ReadOnly = true;
            this.tePlanName.Size = new System.Drawing.Size(512, 21);
            this.tePlanName.TabIndex = 16;
            // 
            // lblPlan
            // 
            this.lblPlan.AutoSize = true;
            this.lblPlan.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlan.Location = new System.Drawing.Point(6, 83);
            this.lblPlan.Name = StringTable.ReadString(37453);
            this.lblPlan.Size = new System.Drawing.Size(31, 13);
            this.lblPlan.TabIndex = 7;
            this.lblPlan.Text = StringTable.ReadString(18190);
            // 
            // cmbPlans
            // 
            this.cmbPlans.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPlans.FormattingEnabled = true;
            this.cmbPlans.Location = new System.Drawing.Point(49, 80);
            this.cmbPlans.Name = StringTable.ReadString(37468);
            this.cmbPlans.Size = new System.Drawing.Size(559, 21);
            this.cmbPlans.TabIndex = 5;
            this.cmbPlans.SelectedIndexChanged += new System.EventHandler(this.cmbPlans_SelectedIndexChanged);
            // 
            // lblPlanInfo
            // 
            this.lblPlanInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlanInfo.Location = new System.Drawing.Point(3, 17);
            this.lblPlanInfo.Name = StringTable.ReadString(37487);
            this.lblPlanInfo.Size = new System.Drawing.Size(599, 39);
            this.lblPlanInfo.TabIndex = 9;
            this.lblPlanInfo.Text = StringTable.ReadString(37518);
            // 
            // lblPlanTitle
            // 
            this.lblPlanTitle.AutoSize = true;
            this.lblPlanTitle.Font = new System.Drawing.Font(StringTable.ReadString(29013), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPlanTitle.Location = new System.Drawing.Point(3, 2);
            this.lblPlanTitle.Name = StringTable.ReadString(37862);
            this.lblPlanTitle.Size = new System.Drawing.Size(157, 13);
            this.lblPlanTitle.TabIndex = 8;
            this.lblPlanTitle.Text = StringTable.ReadString(37883);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(0, 0);
            this.btnCancel.Name = StringTable.ReadString(37936);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            // 
            // _linkStatusLabel
            // 
            this._linkStatusLabel.Location = new System.Drawing.Point(9, 254);
            this._linkStatusLabel.Name = StringTable.ReadString(37951);
            this._linkStatusLabel.WaitActive = false;
            this._linkStatusLabel.Size = new System.Drawing.Size(278, 21);
            this._linkStatusLabel.TabIndex = 13;
            this._linkStatusLabel.Visible = false;
            // 
            // lblCancelInfo
            // 
            this.lblCancelInfo.Location = new System.Drawing.Point(86, 246);
            this.lblCancelInfo.Name = StringTable.ReadString(38008);
            this.lblCancelInfo.Size = new System.Drawing.Size(201, 37);
            this.lblCancelInfo.TabIndex = 11;
            this.lblCancelInfo.Text = StringTable.ReadString(38041);
            this.lblCancelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCancelInfo.Visible = false;
            // 
            // _infoBanner
            // 
            this._infoBanner.BackColor = System.Drawing.SystemColors.Control;
            this._infoBanner.CausesValidation = false;
            this._infoBanner.Detail = StringTable.ReadString(38171);
            this._infoBanner.Dock = System.Windows.Forms.DockStyle.Top;
            this._infoBanner.Icon = IconResources.InternetConnection;
            this._infoBanner.Location = new System.Drawing.Point(0, 0);
            this._infoBanner.Name = StringTable.ReadString(38288);
            this._infoBanner.Size = new System.Drawing.Size(614, 64);
            this._infoBanner.TabIndex = 0;
            this._infoBanner.Title = StringTable.ReadString(26100);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            this.errorProvider.DataMember = "";
            this.errorProvider.DataSource = this.BSSTUConfig;
            this.errorProvider.ErrorIcon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(38305))));
            // 
            // EnrollmentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 425);
            this.Controls.Add(this._pnEditorPanel);
            this.Controls.Add(this._infoBanner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ReadString(1451))));
            this.MaximizeBox = false;
            this.Name = StringTable.ReadString(38358);
            this.Text = StringTable.ReadString(38391);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnrollmentForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.recentyViewedBureauBs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSSTUConfig)).EndInit();
            this._pnEditorPanel.ResumeLayout(false);
            this._rbStuDetails.ResumeLayout(false);
            this._rbStuDetails.PerformLayout();
            this.rbWriteProgramming.ResumeLayout(false);
            this.rbWriteProgramming.PerformLayout();
            this.rbWriteReady.ResumeLayout(false);
            this.rbWriteReady.PerformLayout();
            this._rbReportFormats.ResumeLayout(false);
            this._rbReportFormats.PerformLayout();
            this._rbPanelLinks.ResumeLayout(false);
            this._rbPanelLinks.PerformLayout();
            this._rbBureaus.ResumeLayout(false);
            this._rbBureaus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beBureau.Properties)).EndInit();
            this._rbPlanSel.ResumeLayout(false);
            this._rbPlanSel.PerformLayout();
            this.tlpPlanDetails.ResumeLayout(false);
            this.tlpPlanDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #region Enrollment

        /// <summary>
        /// Finishes the enrollment and closes the form.
        /// </summary>
        private void FinishEnrollment()
        {
            try
            {
                // Order matters here: enrollment is finished and the status shown, the device info
                // is uploaded for m_CurSTUID, and only then is the form closed through Invoke on
                // its UI thread.
                m_IStuEnrollment.FinishEnrollment();
                _linkStatusLabel.ShowStatus(StringTable.ReadString(38432), SystemColors.ControlText, false);
                m_StuStateManager.UploadDeviceInfoToSkyCommand(m_CurSTUID);
                var result = this.Invoke(new MethodInvoker(this.Close), new object[0]);
            }
            catch (Exception ex)
            {
                // On failure the status is cleared and the error shown on the UI thread. Back and
                // Cancel come back, but Next stays off, so a retry means going back and
                // re-entering the write page.
                var result = this.Invoke(new Action(() => {
                    var oException = ex;
                    _linkStatusLabel.ShowStatus(string.Empty, SystemColors.ControlText, false);
                    _linkStatusLabel.Visible = false;
                    MessageBox.Show(StringTable.ReadString(112712) + oException.Message,StringTable.ReadString(112807),MessageBoxButtons.OK,MessageBoxIcon.Error);

                    _pnEditorPanel.BackEnabled = true;
                    _pnEditorPanel.CancelEnabled = true;
                    _pnEditorPanel.NextEnabled = false;
                }));
            }
        }

        #endregion
    }
}
