/*
 * Lets the user edit a device's panel comms method, serial index, reporting format, scan value and
 * tamper flag through controls bound to one BindingSource. LoadStu points that source at the
 * device, then refreshComboBoxes fills the comms list and calls refreshCheckBox to sync selections
 * and PabxDisabled, and refreshReportingFormats trims the shared reporting-format list. Choosing a
 * comms method raises SelectedIndexChanged, which re-runs the format trimming and pushes an
 * override state to the owning StuSettingsControl. CommitEdits and CancelEdits end or undo the
 * pending binding edit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MIPCommon.Domain;
using MIPCommon.SharedTypes;
using MIPCommon.STUMessages.IPFast.Decoders;

namespace LogViewer
{
    public partial class StuPanelSettingsControl : UserControl
    {
        public bool PabxDisabled;
        private readonly StuSettingsControl _stuSettingsControl;
        /// <summary>
        /// Holds the reporting formats currently offered; it is the combo box's data source, so
        /// adds and removes show at once.
        /// </summary>
        private readonly BindingList<EPanelReportingFormat> _bindingList =
            new BindingList<EPanelReportingFormat>();
        private STU _stu = new STU();

        public StuPanelSettingsControl(StuSettingsControl stuSettingsControl)
        {
            InitializeComponent();
            // Fills the format list before it becomes the combo box's data source.
            postDesignerConstruction();
            _comboBoxAvailableReportFormats.DataSource = _bindingList;
            _comboBoxSerialIndex.DataSource = Enum.GetValues(typeof(ESerialComms));
            _stuSettingsControl = stuSettingsControl;
        }

        /// <summary>
        /// Adds six formats in a fixed order first, then appends every other enum value in enum
        /// order, so the list starts complete and without duplicates.
        /// </summary>
        private void postDesignerConstruction()
        {
            // All this just to get a combo box of all the available reporting formats
            // There must be a better way of doing this.....
            _bindingList.Add(EPanelReportingFormat.ContactID);
            _bindingList.Add(EPanelReportingFormat.ContactIDText);
            _bindingList.Add(EPanelReportingFormat.IRFast);
            _bindingList.Add(EPanelReportingFormat.IRFastText);
            _bindingList.Add(EPanelReportingFormat.IRFast_Integriti);
            _bindingList.Add(EPanelReportingFormat.IRFastText_Integriti);
            foreach (object enumType in Enum.GetValues(typeof(EPanelReportingFormat)))
                addOnlyOnce((EPanelReportingFormat)enumType);
        }

        /// <summary>
        ///     Refresh the available combo box options based on the device type and PanelCommsMethod
        /// </summary>
        private void refreshComboBoxes()
        {
            STU stu = _bindingSourceSTU.Current as STU;

            STUVersionInfo _version = new STUVersionInfo(stu);

            // Taken when the device is new (empty ID) or is neither Enrolled nor Enrolling; the &&
            // binds tighter than ||. An enrolled device with a real ID skips this branch and gets
            // only its version's supported methods.
            if (stu.ID.Equals(Guid.Empty) || stu.MonitoringState != EStuMonitoringState.Enrolled &&
                stu.MonitoringState != EStuMonitoringState.Enrolling)
            {
                // An existing T4000 outside enrolment cannot be set to NotDefined; every other
                // case gets all enum values.
                if (!stu.ID.Equals(Guid.Empty) && stu.DeviceModel == EnrollmentConnectParameters.StuModels.T4000)
                {
                    IEnumerable<EPanelCommsMethod> values = Enum.GetValues(typeof(EPanelCommsMethod))
                        .Cast<EPanelCommsMethod>();

                    _comboBoxPanelCom.DataSource = values.Where(method => method != EPanelCommsMethod.NotDefined).ToList();
                }
                else
                {
                    _comboBoxPanelCom.DataSource = Enum.GetValues(typeof(EPanelCommsMethod));
                }

                refreshCheckBox();
                return;
            }

            // DataSource is cleared first because WinForms rejects changes to Items while a data
            // source is set.
            _comboBoxPanelCom.DataSource = null;
            _comboBoxPanelCom.Items.Clear();
            // Copies the version's supported methods into an object array, the form AddRange
            // takes.
            _comboBoxPanelCom.Items.AddRange(ArrayList.Adapter((IList)_version.SupportedPanelCommsFormats).ToArray());
            refreshCheckBox();
        }

        /// <summary>
        /// Sets both combo selections from the bound device, which can raise SelectedIndexChanged,
        /// and derives PabxDisabled.
        /// </summary>
        private void refreshCheckBox()
        {
            STU stu = _bindingSourceSTU.Current as STU;
            _comboBoxPanelCom.SelectedItem = stu.PanelCommsMethod;
            _comboBoxAvailableReportFormats.SelectedItem = stu.ReportingFormat;

            // With no comms method, PabxDisabled is false; otherwise it follows the loaded
            // device's DisablePABX.
            if (stu.PanelCommsMethod == EPanelCommsMethod.NotDefined)
            {
                PabxDisabled = false;
            }
            else
            {
                PabxDisabled = _stu.DisablePABX;
            }
        }

        public void LoadStu(STU stu)
        {
            _stu = stu;
            // Must come before the refreshes, which read the device back through Current.
            this._bindingSourceSTU.DataSource = _stu;
            // The scan box starts disabled, so it becomes editable only for a device with an empty
            // ID.
            if (_stu.ID.Equals(Guid.Empty)) _maskedTextBoxScan.Enabled = true; //only on new devices
            refreshComboBoxes();
            refreshReportingFormats();
        }

        private void _comboBoxPanelCom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores a null or non-enum selection.
            if (!(_comboBoxPanelCom.SelectedItem is EPanelCommsMethod)) return;
            EPanelCommsMethod selectedMethod = (EPanelCommsMethod)_comboBoxPanelCom.SelectedItem;
            // Assigns Enabled first, then ANDs it into Checked: for ADEMCO685 the box becomes
            // disabled and unchecked; for other methods it is enabled and keeps its state.
            _checkBoxTamper.Checked &= _checkBoxTamper.Enabled = selectedMethod != EPanelCommsMethod.ADEMCO685;
            refreshReportingFormats();
            STU device = (STU)_bindingSourceSTU.Current;
            if (selectedMethod == EPanelCommsMethod.Sectel)
            {
                if (device.ProductType == MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.T4000)
                {
                    // Snapshots inputs 42 through 44 inclusive and disables them for Sectel on a
                    // T4000 product type.
                    foreach (STUInput input in device.Inputs.Where(input => input.InputIndex >= 42 && input.InputIndex <= 44).ToList())
                    {
                        input.Enabled = false;
                    }
                }
            }
        }

        private void refreshReportingFormats()
        {
            STU stu = (STU)_bindingSourceSTU.Current;
            STUVersionInfo _version = new STUVersionInfo(stu);

            // Does nothing unless a comms method is selected.
            if (_comboBoxPanelCom.SelectedItem is EPanelCommsMethod)
            {
                EPanelCommsMethod selectedItem = (EPanelCommsMethod)_comboBoxPanelCom.SelectedItem;
                // ContactIDText is offered when the version supports it, except for Sectel on a
                // T4000 model.
                if (_version.HasCIDText)
                    if (selectedItem != EPanelCommsMethod.Sectel ||
                        selectedItem == EPanelCommsMethod.Sectel &&
                        stu.DeviceModel != EnrollmentConnectParameters.StuModels.T4000)
                    {
                        addOnlyOnce(EPanelReportingFormat.ContactIDText);
                    }
                    else
                    {
                        removeIfPresent(EPanelReportingFormat.ContactIDText);
                    }
                else
                    removeIfPresent(EPanelReportingFormat.ContactIDText);

                // IRFast applies to DiallerCapAdemcoFast, or to DiallerCap when the product type
                // supports capture IRFast; && binds first.
                if (selectedItem == EPanelCommsMethod.DiallerCapAdemcoFast ||
                    selectedItem == EPanelCommsMethod.DiallerCap &&
                    ProductTypeInfo.HasDiallerCaptureIRFast(stu.ProductType))
                {
                    addOnlyOnce(EPanelReportingFormat.IRFast);
                    // IRFastText also needs a new device or version support.
                    if (stu.ID == Guid.Empty || _version.HasIRFastText)
                        addOnlyOnce(EPanelReportingFormat.IRFastText);
                    else
                        removeIfPresent(EPanelReportingFormat.IRFastText);
                }
                else if (selectedItem == EPanelCommsMethod.TecomSerial ||
                         selectedItem == EPanelCommsMethod.ParadoxSerial)
                {
                    // Tecom and Paradox serial remove all four IRFast variants.
                    removeIfPresent(EPanelReportingFormat.IRFast);
                    removeIfPresent(EPanelReportingFormat.IRFastText);
                    removeIfPresent(EPanelReportingFormat.IRFast_Integriti);
                    removeIfPresent(EPanelReportingFormat.IRFastText_Integriti);
                }
                else
                {
                    removeIfPresent(EPanelReportingFormat.IRFast);
                    removeIfPresent(EPanelReportingFormat.IRFastText);
                }

                // Integriti variants mirror their base formats, so these checks must follow the
                // IRFast steps above: e.g. IRFast_Integriti stays only if IRFast is in the list
                // and the device is new or supports Integriti.
                if (stu.ID == Guid.Empty || _version.HasIntegritiIRFast)
                    if (_bindingList.Contains(EPanelReportingFormat.IRFast))
                        addOnlyOnce(EPanelReportingFormat.IRFast_Integriti);
                    else
                        removeIfPresent(EPanelReportingFormat.IRFast_Integriti);
                else
                    removeIfPresent(EPanelReportingFormat.IRFast_Integriti);

                if (stu.ID == Guid.Empty || _version.HasIntegritiIRFast)
                    if (_bindingList.Contains(EPanelReportingFormat.IRFastText))
                        addOnlyOnce(EPanelReportingFormat.IRFastText_Integriti);
                    else
                        removeIfPresent(EPanelReportingFormat.IRFastText_Integriti);
                else
                    removeIfPresent(EPanelReportingFormat.IRFastText_Integriti);

                // Serial index is disabled for DiallerCap, Sectel and LegacyHL.
                if (selectedItem == EPanelCommsMethod.DiallerCap ||
                    selectedItem == EPanelCommsMethod.Sectel || selectedItem == EPanelCommsMethod.LegacyHL)
                    _comboBoxSerialIndex.Enabled = false;
                else
                    _comboBoxSerialIndex.Enabled = true;

                // NotDefined forces the parent's override on; otherwise it follows PabxDisabled,
                // as last set by refreshCheckBox.
                if (selectedItem == EPanelCommsMethod.NotDefined)
                {
                    _stuSettingsControl.SetOverrideChecked(true);
                }
                else
                {
                    _stuSettingsControl.SetOverrideChecked(PabxDisabled);
                }
            }
        }

        private void removeIfPresent(EPanelReportingFormat item)
        {
            if (_bindingList.Contains(item)) _bindingList.Remove(item);
        }

        private void addOnlyOnce(EPanelReportingFormat format)
        {
            // Appends at the end, so a format removed and re-added moves to the bottom of the
            // list.
            if (!_bindingList.Contains(format)) _bindingList.Add(format);
        }

        #region Saving and Cancelling

        internal void CommitEdits()
        {
            // Writes pending control values into the bound device.
            _bindingSourceSTU.EndEdit();
        }

        internal void CancelEdits()
        {
            _bindingSourceSTU.CancelEdit();
            // Re-applies the combo selections, which are set by code as well as by binding, after
            // the revert.
            refreshCheckBox();
        }

        #endregion
    }
}
