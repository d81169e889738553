using System;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using System.Windows.Forms;

namespace LogViewer {
    public partial class PanelStatusView : UserControl {
        /// <summary>
        /// MinValue means no status has arrived yet; the timer leaves the label alone until
        /// UpdateStatus runs.
        /// </summary>
        private Clock lastUpdate = Clock.MinValue;

        /// <summary>
        /// Class initializer
        /// </summary>
        public PanelStatusView() {
            InitializeComponent();
        }

        /// <summary>
        /// Event handler called when the communication with the Receiver has
        /// a status update (e.g. online status changed, panel type changed, etc)
        /// </summary>
        public void UpdateStatus(SerialCommsStatusEventArgs arg) {
            // Stamped before the ReadSuccess check, so a failed read also restarts the seconds
            // count.
            lastUpdate = Clock.Now;

            // Failed to receive any status information
            if (!arg.ReadSuccess) {
                statusBar.State = Priority.High;
                // Returning early keeps the link and type labels from the last successful read.
                return;
            }

            // Display the current online status
            statusBar.State = arg.SerialCommsOnline
                                                                                    ? Priority.Normal
                                                                                    : Priority.Urgent;

            // Display primary receiver link
            lblReceiverLink.Text = MIPCommon.EnumDescriptionExtensions.GetDescription( arg.SerialCommsMethod );

            // Display receiver type
            if (arg.SerialCommsMethod == EPanelCommsMethod.ConceptHL) {
                lblReceiverType.Text = StringTable.ReadString( 76101 );
            }
            else if (arg.SerialCommsMethod == EPanelCommsMethod.CSV_IP) {
                lblReceiverType.Text = StringTable.ReadString( 76222 );
            }
            else {
                // Methods other than Serial and Network take their type text from the reported
                // panel type.
                ESecuritelPanelType panelType = EnrollmentCommsParameters.GetSectelPanelTypeFromPM((int)arg.PanelType );
                lblReceiverType.Text = MIPCommon.EnumDescriptionExtensions.GetDescription( panelType );
            }
        }

        /// <summary>
        /// Triggered by Timer (1 sec) - used to update the label showing
        /// the length of time since the last status update from the receiver.
        /// </summary>
        private void tmrRefresh_Tick( object sender, EventArgs arg ) {
            // Until the first update, lblLastComms keeps its designer text "n/a".
            if (Clock.AreEqual(
                Clock.MinValue,
                lastUpdate ))
                return;

            // Floored to whole seconds: 2.9 s shows as 2.
            TimeSpan difference = Clock.Subtract(
                Clock.Now, lastUpdate );

            // Shows number of seconds since the last status update
            lblLastComms.Text = String.Format( StringTable.ReadString( 76261 ), Math.Floor( difference.TotalSeconds ) );

        }
    }
}
