/*
 * Edits one plan object held in _planBindingSource, with the designer-bound text boxes, check
 * boxes and paths grid all reading from it. The parameterless constructor fills the SIM combo and
 * subscribes to plan changes, and the processor constructor also loads network profiles and STU
 * types. Each time the current plan changes, the custom-settings grid is pointed at that plan's
 * CustomSettings. RejectChanges2 and AcceptChanges2 cancel or commit the pending edit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using MIPCommon;

namespace LogViewer {
	public partial class SimSettingsControl : UserControl, IMessageGrid 
    {
        public string Caption
        { 
            get{ return "Plan";}
        }

		public SimSettingsControl() 
        {
			InitializeComponent();

            // Each enum value becomes a (description, number) pair, so the combo shows the
            // description text while the bound plan property receives the number, e.g. 1 for SIM1.
            cbCustomSendSMS.DataSource = System.Enum.GetValues(typeof(EPreferredSIM)).OfType<EPreferredSIM>().Select(c => new System.Tuple<string, int>(c.GetDescription(), (int)c)).ToList();
            cbCustomSendSMS.DisplayMember = nameof(System.Tuple<string,int>.Item1);
            cbCustomSendSMS.ValueMember = nameof(System.Tuple<string,int>.Item2);
			// Subscribed after InitializeComponent, so the settings grid follows every later
			// change of the current plan.
			_planBindingSource.CurrentChanged += CurrentPlanChanged;
		}

        [System.ComponentModel.TypeConverter(typeof(EnumDescriptionConverter))]
        public enum EPreferredSIM
        {
            [System.ComponentModel.Description("SIM 1")]
            SIM1 = 1,

            [System.ComponentModel.Description("SIM 2")]
            SIM2 = 2
        };


        public SimSettingsControl(MIPCommon.RPCInterfaces.Processor.IProcessorRPCRoot processorRPCRoot)
            : this() 
        {
            Reload();

            cbCustomNetworkProfile.DisplayMember = "Name";
            // Reverse() lists the STU types opposite to their declaration order.
            cmbSTUType.DataSource = Enum.GetValues(typeof(MIPCommon.Domain.STUSetting.STUTypes)).OfType<MIPCommon.Domain.STUSetting.STUTypes>().Reverse().ToArray<MIPCommon.Domain.STUSetting.STUTypes>();
        }

        private void CurrentPlanChanged(object sender, EventArgs e) 
        {
            PopulatePlanProfileCustomSTUSettings();
        }

        private void PopulatePlanProfileCustomSTUSettings()
        {
            MIPCommon.Domain.Plan Plan = _planBindingSource.Current as MIPCommon.Domain.Plan;
            if (Plan == null)
            {
                // With no current plan, the settings grid is left with no rows.
                _stuSettingBindingSource.DataSource = null;
                return;
            }

            _stuSettingBindingSource.DataSource = Plan.CustomSettings;
            // Only paths without a Plan get the current plan as back-reference; paths already
            // linked keep theirs.
            foreach (MIPCommon.Domain.PathPollingProfile PathConnectDisconnect in Plan.PollingProfile.Paths.Where(c => c.Plan == null))
            {
                PathConnectDisconnect.Plan = Plan;
            }
        }

        public void Reload()
        {
          networkProfiles = ProcessorSession.Instance.GetBindingList<MIPCommon.Domain.NetworkProfile>("Name", true);
          cbCustomNetworkProfile.DataSource = networkProfiles;
        }

        public void RejectChanges2()
        {
            _planBindingSource.CancelEdit();
            // Repopulating after CancelEdit makes the settings grid show the reverted plan.
            PopulatePlanProfileCustomSTUSettings();
        }

        public void AcceptChanges2()
        {
            _planBindingSource.EndEdit();
        }

        public object DataSource {
            get { return _planBindingSource.DataSource; }
            set { _planBindingSource.DataSource = value; }
        }

        private System.ComponentModel.BindingList<MIPCommon.Domain.NetworkProfile> networkProfiles;
    }
}
