namespace LogViewer
{
    public class StuViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public StuViewModel(MIPCommon.Domain.STUSlim stu)
        {
            _stu = stu;
        }

        /// <summary>
        ///     Gets or sets whether STU is selected for running bulk command
        /// </summary>
        public bool Selected
        {
            get { return _selected; }
            // Setting this raises no change notification.
            set { _selected = value; }
        }

        /// <summary>
        ///     Gets or sets STU slim instance
        /// </summary>
        public MIPCommon.Domain.STUSlim Stu
        {
            get { return _stu; }
            // Replacing the STU raises no change notification, so views bound to StuID, ClientCode
            // or STUName are not told to refresh.
            set { _stu = value; }
        }

        /// <summary>
        ///     Gets STU ID
        /// </summary>
        public System.Guid StuID
        {
            // This reads through Stu, so it throws if the constructor or setter was given null.
            get { return Stu.ID; }
        }

        /// <summary>
        ///     Gets STU client code
        /// </summary>
        public string ClientCode
        {
            get { return Stu.ClientCodeString; }
        }

        /// <summary>
        ///     Gets STU name
        /// </summary>
        public string STUName
        {
            get { return Stu.STUName; }
        }

        /// <summary>
        ///     Gets or sets status text for bulk command progress update
        /// </summary>
        public string StatusText
        {
            get
            {
                return _statusText;
            }
            set
            {
                // Notification is raised on every set, even when the value is unchanged.
                _statusText = value;
                OnPropertyChanged(StringTable.ReadString(16785));
            }
        }

        /// <summary>
        ///     Gets or sets the progress of the bulk command as a whole when running over all selected STUs
        /// </summary>
        public double StatusProgress
        {
            get
            {
                return _statusProgress;
            }
            set
            {
                _statusProgress = value;
                // This raises with the same looked-up name as StatusText, so a listener filtering
                // by name reacts the same to either change.
                OnPropertyChanged(StringTable.ReadString(16785));
            }
        }

        /// <summary>
        ///     Gets or sets the status for the command as a whole when running over all selected STUs
        /// </summary>
        public MIPCommon.RPCInterfaces.Processor.EBulkCommandStatus CommandStatus
        {
            get
            {
                return _commandStatus;
            }
            set
            {
                _commandStatus = value;
                OnPropertyChanged(StringTable.ReadString(626));
            }
        }

        /// <summary>
        ///     Raised when a property value changes
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///     Notify property changed method
        /// </summary>
        /// <param name="info"></param>
        protected void OnPropertyChanged(string info)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null to invoke.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        ///     Backing field for STU selected
        /// </summary>
        private bool _selected;

        /// <summary>
        ///     Backing field for STU slim
        /// </summary>
        private MIPCommon.Domain.STUSlim _stu;

        /// <summary>
        ///     Backing field for bulk command progress
        /// </summary>
        private double _statusProgress;

        /// <summary>
        ///     Backing field for bulk command status
        /// </summary>
        private MIPCommon.RPCInterfaces.Processor.EBulkCommandStatus _commandStatus;

        /// <summary>
        ///     Backing field for status text
        /// </summary>
        private string _statusText = "";
    }
}
