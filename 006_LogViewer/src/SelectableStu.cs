/*
 * Wraps an STUSlim record as a row for a bindable list, adding a selection flag and per-row
 * command result fields. StuID, ClientCode and STUName read through the current StuSlim on each
 * access. Only CommandResponse and CommandStatus raise PropertyChanged, so a bound view is told
 * about changes to those two but not about changes to Selected or StuSlim.
 */
using MIPCommon.Domain;
using DevExpress.XtraEditors;
using System.ComponentModel;

namespace LogViewer {
    public class SelectableStu : INotifyPropertyChanged {
        private bool selected;

        private STUSlim stuSlim;
        private string commandResponse;
        private string commandStatus;
        public SelectableStu(STUSlim stuSlim) {
            this.stuSlim = stuSlim;
        }

        public bool Selected {
            get { return selected; }
            set { selected = value; }
        }

        public STUSlim StuSlim {
            get { return stuSlim; }
            set { stuSlim = value; }
        }

        public System.Guid StuID {
            get { return StuSlim.ID; }
        }

        public string ClientCode {
            get { return StuSlim.ClientCodeString; }
        }

        public string STUName {
            get { return StuSlim.STUName; }
        }

        public string CommandResponse {
            get { return commandResponse; }
            set {
                commandResponse = value;
                // Raised on every assignment, even when the new value equals the old one.
                RaisePropertyChanged("CommandResponse");
            }
        }  

        public string CommandStatus {
            get { return commandStatus; }
            set {
                commandStatus = value;
                RaisePropertyChanged("CommandStatus");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventArgs e = 
                new System.ComponentModel.PropertyChangedEventArgs(propertyName);
            // Copying the delegate to a local before the null check keeps a handler removed
            // between check and call from leaving it null.
            System.ComponentModel.PropertyChangedEventHandler m = this.PropertyChanged;
            if((m != null)) {
                m(this, e);
            }
        }
    }
}
