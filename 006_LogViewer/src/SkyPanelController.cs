/*
 * Keeps the live state of one STU device for a Windows Forms view and sends commands to it, using
 * two sources: an STU remote-control client from the processor session, and a SkyCommand
 * connection whose action observer pushes action state changes. The constructor fills binding
 * lists with Unknown-state placeholders for inputs, outputs, product-specific states and, where
 * supported, alarm zones. Updates from either source are moved onto the UI thread, matched by
 * index number, swapped into those lists and raised again through EntityStateChanged. Invoke and
 * panel commands first register one completion callback, which later CommandStatus reports reach.
 */
#region Using Directives
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;

using MIPCommon;
using MIPCommon.Domain;
using MIPCommon.RPCInterfaces.Processor;
using MIPCommon.SharedTypes;
using SkyCommandClient;
using IXLAVO.SkyCommand.DTO;
using Newtonsoft.Json;

using IPAddressControlLib;

using MIPCommon.STUMessages.IPFast;
using MIPCommon.STUMessages.IPFast.Decoders;

#endregion

namespace LogViewer
{
    /// <summary>
    /// Callers must Dispose an instance so that the remote STU object is released and the
    /// SkyCommand observer is shut down.
    /// </summary>
    public class SkyPanelController : IDisposable
    {
        #region Events
        /// <summary>
        /// Signature for command progress callbacks: bComplete marks the last report for a command,
        /// and bCancelled is true when SetCommandCompleter replaces a pending callback with a new
        /// one.
        /// </summary>
        public delegate void OperationResultHandler(string strMessage, bool bComplete, bool bSuccess, bool bCancelled);
        /// <summary>
        /// Backing delegate for EntityStateChanged; it is read once into a local before being
        /// invoked or swapped.
        /// </summary>
        event EventHandler<EntityStateEventArgs> EntityStateHandler;

        public event EventHandler<EntityStateEventArgs> EntityStateChanged
        {
            add
            {
                // Lock-free add: it builds a combined delegate from a snapshot, and
                // CompareExchange stores it only if the field still equals that snapshot.
                // Otherwise it retries against the value that won, so subscribers added at the
                // same time from different threads are not lost.
                EventHandler<EntityStateEventArgs> eLocalEvent = EntityStateHandler;
                EventHandler<EntityStateEventArgs> eCompareEvent;

                do
                {
                    eCompareEvent = eLocalEvent;
                    EventHandler<EntityStateEventArgs> eNewEvent = (EventHandler<EntityStateEventArgs>)Delegate.Combine(eCompareEvent, value);
                    eLocalEvent = System.Threading.Interlocked.CompareExchange(ref EntityStateHandler, eNewEvent, eCompareEvent);
                } while (eLocalEvent != eCompareEvent);
            }

            remove
            {
                // Same compare-exchange loop as add, using Delegate.Remove; removing a handler
                // that was never added leaves the list unchanged.
                EventHandler<EntityStateEventArgs> eLocalEvent = EntityStateHandler;
                EventHandler<EntityStateEventArgs> eCompareEvent;

                do
                {
                    eCompareEvent = eLocalEvent;
                    EventHandler<EntityStateEventArgs> eNewEvent = (EventHandler<EntityStateEventArgs>)Delegate.Remove(eCompareEvent, value);
                    eLocalEvent = System.Threading.Interlocked.CompareExchange(ref EntityStateHandler, eNewEvent, eCompareEvent);
                } while (eLocalEvent != eCompareEvent);
            }
        }
        /// <summary>
        /// Copies the delegate to a local so an unsubscribe between the null check and the call
        /// cannot leave it null; the update handlers call it once they are on the UI thread.
        /// </summary>
        void OnEntityState_EventHandler(EntityStateInfo EntityState)
        {
            EventHandler<EntityStateEventArgs> eLocal = EntityStateHandler;
            if (eLocal != null)
            {
                eLocal(this, new EntityStateEventArgs(EntityState));
            }
        }
        #endregion

        #region Member Definitions
        #region Member Data
        /// <summary>
        /// Must not be null: ShowError and every update handler check InvokeRequired on it to get
        /// onto the form's thread.
        /// </summary>
        private ISynchronizeInvoke _FormInvoke = null;

        private STU _STU;
        private ISTURemoteControl _STURemoteCommandClient;
        /// <summary>
        /// At most one pending completion callback; SetCommandCompleter replaces it, and a complete
        /// CommandStatus report clears it.
        /// </summary>
        private OperationResultHandler _CommandCompleteCallback;

        private SkyCommandConnection _SC;
        private ActionObserver _SkyCommandSocket;
        /// <summary>
        /// Set only when SkyCommand finds the device by serial number; otherwise it stays null.
        /// </summary>
        private StuActionRequest _Device;

        /// <summary>
        /// Area 1 placeholder until a PanelArea update replaces the whole object.
        /// </summary>
        private EntityStateInfo _AlarmSation = new EntityStateInfo(ActionDTO.InvokedEntityTypes.PanelArea, 1, "", IXLAVO.SkyCommand.DTO.EntityStates.Unknown);
        private BindingList<EntityStateInfo> _StateInfoLeds = new BindingList<EntityStateInfo>();
        /// <summary>
        /// These lists hold placeholders that updates replace by index; assigning to a BindingList
        /// item raises ListChanged, so bound controls refresh.
        /// </summary>
        private BindingList<EntityStateInfo> _StateInfoOutputPoints = new BindingList<EntityStateInfo>();
        private BindingList<EntityStateInfo> _StateInfoInputPoints = new BindingList<EntityStateInfo>();
        private BindingList<EntityStateInfo> _StateInfoStates = new BindingList<EntityStateInfo>();
        private BindingList<EntityStateInfo> _StateInfoZones = new BindingList<EntityStateInfo>();

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SkyPanelController"/> class.
        /// </summary>
        /// <param name="STU">The STU.</param>
        /// <param name="FormInvoke">The form invoke.</param>
        public SkyPanelController(STU STU, ISynchronizeInvoke FormInvoke)
        {
            _FormInvoke = FormInvoke;
            _STU = STU;

            // Must run after _STU is set, because it reads the product type and version info.
            InitStateDescriptions();

            // With an empty ID no remote client or SkyCommand setup is made, so RemoteControl and
            // Device both stay null.
            if (System.Guid.Empty != _STU.ID)
            {
                _STURemoteCommandClient = ProcessorSession.Instance.StateManager.CreateSTURemoteControl(_STU.ID);
                _STURemoteCommandClient.CommandStatus += new EventHandler<BasicAsyncResultEventArgs>(_STURemoteCommand_CommandStatus);
                _STURemoteCommandClient.EntityStateChange += new EventHandler<EntityStateInfoEventArgs>(_STURemoteCommandClient_EntityStateChange);

                SetupSkyCommand();
            }
        }
        #endregion

        #region Network Methods
        /// <summary>
        /// Connects to the configured SkyCommand URL, logs in with credentials from the processor
        /// session, creates the action observer, looks up the device by serial number, then loads
        /// its action list and starts observing. Any exception is shown in an error dialog, and
        /// fields not yet assigned stay null.
        /// </summary>
        private void SetupSkyCommand()
        {
            // When the client configuration disables SkyCommand, it shows the connection error and
            // skips all setup, leaving Device null.
            if (ClientConfigManager.Instance.ClientConfig.DisableSkyCommand)
            {
                ShowError(Strings.CONNECTION_SC_ERROR);
                return;
            }

            try
            {
                _SC = new SkyCommandClient.SkyCommandConnection(
                    ClientConfigManager.Instance.ClientConfig.SkyCommandUrl
                );
                MIPCommon.RPCInterfaces.Processor.LoginRequest request = 
                    ProcessorSession.Instance.ProcessorRoot.ProcessorServices.SkyWebServices.GetUserLoginRequestForMIPClient();
                IXLAVO.SkyCommand.DTO.LoginResult result = _SC.Post<IXLAVO.SkyCommand.DTO.LoginResult>(
                    new IXLAVO.SkyCommand.DTO.LoginRequest()
                    {
                        UserName = request.UserName,
                        Password = request.Password,
                        DeviceName = request.DeviceName,
                        AppVersion = request.AppVersion,
                        Platform = request.Platform,
                        PushNotificationID = request.PushNotificationID,
                        AcceptedEULA = request.AcceptedEULA
                    }
                );
                // A login result other than Valid shows the server's message, but the steps below
                // still run.
                if (result.Result != IXLAVO.SkyCommand.DTO.LoginResults.Valid)
                {
                    ShowError(result.Message);
                }

                _SkyCommandSocket = new ActionObserver(_SC);
                // The handler is attached before StartObserving so that no change reported at
                // start is missed.
                _SkyCommandSocket.ActionStateChanged += OnMultipathStateChangeEvent;

                // Preload datasets
                IXLAVO.SkyCommand.DTO.DeviceID device_id = _SC.Get<IXLAVO.SkyCommand.DTO.DeviceID>(
                    new IXLAVO.SkyCommand.DTO.GetDeviceID()
                    {
                        SerialNumber = _STU.SerialNumber
                    }
                );
                // If the serial number is not found, observing never starts and Device stays null.
                if (device_id.Found)
                {
                    IXLAVO.SkyCommand.DTO.ActionList action_list = _SC.Get<IXLAVO.SkyCommand.DTO.ActionList>(
                        new IXLAVO.SkyCommand.DTO.ActionList()
                        {
                            DeviceID = device_id.ID.ToString()
                        }
                    );
                    _SkyCommandSocket.StartObserving(action_list);

                    Device = new StuActionRequest(_STU, device_id.ID, action_list);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private void ShowError(string msg)
        {
            // When called off the UI thread it posts itself back through BeginInvoke, so the
            // constructor may run on any thread. The dialog result is not used.
            if (_FormInvoke.InvokeRequired)
            {
                _FormInvoke.BeginInvoke(new Action<string>(ShowError), new object[] { msg });
            }
            else
            {
                DialogResult dr = MessageBox.Show(
                    msg,
                    Strings.SC_LIVE_UPDATES,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }
        #endregion

        #region Init
        /// <summary>
        /// Creates 255 input and 255 output placeholders with IndexNo 1 to 255 (i = 0 gives IndexNo
        /// 1). It then adds product-specific state entries and, if the device has alarm panel mode,
        /// one zone entry per zone count.
        /// </summary>
        private void InitStateDescriptions()
        {
            for (int i = 0; i < 255; i++)
            {
                EntityStateInfo state_output = new EntityStateInfo(ActionDTO.InvokedEntityTypes.Output, (i + 1), "", IXLAVO.SkyCommand.DTO.EntityStates.Unknown);
                _StateInfoOutputPoints.Add(state_output);

                EntityStateInfo state_input = new EntityStateInfo(ActionDTO.InvokedEntityTypes.Input, (i + 1), "", IXLAVO.SkyCommand.DTO.EntityStates.Unknown);
                _StateInfoInputPoints.Add(state_input);
            }
            switch (_STU.ProductType)
            {
                // Premier gets eight entries, IndexNo 5 to 12, named "STATE 5" to "STATE 12". The
                // other listed types get one or two tamper entries, and any other product type
                // gets no state entries.
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.Premier:
                    // Input States
                    for (int i = 5; i <= 12; i++)
                    {
                        EntityStateInfo state = new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, i, string.Format("STATE {0}", i), IXLAVO.SkyCommand.DTO.EntityStates.Unknown);
                        _StateInfoStates.Add(state);
                    }
                    break;
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.Serial:
                    _StateInfoStates.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, 2, "CPU TAMPER", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                    break;
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.OmniLink:
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.ELink:
                    _StateInfoStates.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, 1, "MODULE TAMPER", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                    _StateInfoStates.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, 2, "CPU TAMPER", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                    break;
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.GLink:
                    _StateInfoStates.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, 1, "CPU TAMPER", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                    break;
                case MIPCommon.STUMessages.IPFast.IPFastMessage.ProductType.T4000:
                    _StateInfoStates.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.PT, 1, "CPU TAMPER", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                    break;
            }

            STUVersionInfo versionInfo = new STUVersionInfo(_STU);
            if (versionInfo.HasAlarmPanelMode)
            {
                // Zone IndexNo values run from 1 to the product's zone count, matching the 1-based
                // IndexNo lookup in the update handler.
                int iMaxLeds = ProductTypeInfo.GetZoneCount(_STU.ProductType);
                for (int i = 0; i < iMaxLeds; i++)
                {
                    _StateInfoZones.Add(new EntityStateInfo(ActionDTO.InvokedEntityTypes.AlarmPanelThingThatJasonWantsToKeep, i + 1, "", IXLAVO.SkyCommand.DTO.EntityStates.Unknown));
                }
            }
        }
        #endregion

        #region Async State Requests
        /// <summary>
        /// Posts an initial-state request that lists every control action ID of Device. The task
        /// finishes when the post returns, and Device must already be set.
        /// </summary>
        internal Task RequestInitialStateAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                // Reads _SC once into a local for use inside the background task.
                SkyCommandConnection client = _SC;
                client.Post(
                    new IXLAVO.SkyCommand.DTO.AsyncInitialStateRequest()
                    {
                        DeviceID = Device.SkycommandDeviceID.ToString(),
                        ActionIDs = Device.ControlActions.Select(x => x.ActionID).ToList()
                    }
                );
            });
        }
        #endregion

        #region Relay and State APIs
        /// <summary>
        /// Chooses ActionDataOn or ActionDataOff from the on flag. The callback is registered
        /// before the task starts, which cancels any pending one. Exceptions from Post fault the
        /// returned task and are not thrown here.
        /// </summary>
        internal Task<IXLAVO.SkyCommand.DTO.InvokeActionRequest> InvokeActionAsync(ActionDTO action, bool on, OperationResultHandler completeCallback)
        {
            SetCommandCompleter(completeCallback);

            return Task.Factory.StartNew<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(() =>
            {
                return _SC.Post<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(
                    new IXLAVO.SkyCommand.DTO.InvokeActionRequest()
                    {
                        ActionData = on ? action.ActionDataOn : action.ActionDataOff,
                        ActionID = action.ActionID,
                        DeviceID = action.DeviceID
                    }
                );
            });
        }

        internal Task<IXLAVO.SkyCommand.DTO.InvokeActionRequest> InvokeOutputActionAsync(ActionDTO action, OperationResultHandler completeCallback)
        {
            // Only PT entities are accepted. The check throws before SetCommandCompleter, so a
            // pending callback is left in place.
            if (action.InvokedEntityType != ActionDTO.InvokedEntityTypes.PT)
            {
                throw new System.ArgumentException("Can only toggle states");
            }

            SetCommandCompleter(completeCallback);

            // Always sends ActionDataOn for the PT action.
            return Task.Factory.StartNew<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(() =>
            {
                return _SC.Post<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(
                    new IXLAVO.SkyCommand.DTO.InvokeActionRequest()
                    {
                        ActionData = action.ActionDataOn,
                        ActionID = action.ActionID,
                        DeviceID = action.DeviceID
                    }
                );
            });
        }

        /// <summary>
        /// Same as InvokeActionAsync with on set to true, but with no entity-type check.
        /// </summary>
        internal Task<IXLAVO.SkyCommand.DTO.InvokeActionRequest> InvokeActionOnAsync(ActionDTO action, OperationResultHandler completeCallback)
        {
            SetCommandCompleter(completeCallback);

            return Task.Factory.StartNew<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(() =>
            {
                return _SC.Post<IXLAVO.SkyCommand.DTO.InvokeActionRequest>(
                    new IXLAVO.SkyCommand.DTO.InvokeActionRequest()
                    {
                        ActionData = action.ActionDataOn,
                        ActionID = action.ActionID,
                        DeviceID = action.DeviceID
                    }
                );
            });
        }

        /// <summary>
        /// Shared sink for STU client updates and for converted SkyCommand changes. Off the UI
        /// thread it posts itself back and returns, so the lists are only changed on the form's
        /// thread.
        /// </summary>
        void _STURemoteCommandClient_EntityStateChange(object sender, EntityStateInfoEventArgs e)
        {
            if (_FormInvoke.InvokeRequired)
            {
                IAsyncResult result = _FormInvoke.BeginInvoke(new EventHandler<EntityStateInfoEventArgs>(
                _STURemoteCommandClient_EntityStateChange), new object[] { sender, e }
                );
                return;
            }

            foreach (EntityStateInfo state in e.EntityStates)
            {
                // Lookup exiting state and update
                BindingList<EntityStateInfo> list = null;
                // Picks the list by entity type. PanelArea replaces _AlarmSation and raises the
                // event directly, and any other type is ignored.
                switch (state.EntityType)
                {
                    case ActionDTO.InvokedEntityTypes.Input:
                        list = _StateInfoInputPoints;
                        break;
                    case ActionDTO.InvokedEntityTypes.Output:
                        list = _StateInfoOutputPoints;
                        break;
                    case ActionDTO.InvokedEntityTypes.PT:
                        list = _StateInfoStates;
                        break;
                    case ActionDTO.InvokedEntityTypes.AlarmPanelThingThatJasonWantsToKeep:
                        list = _StateInfoZones;
                        break;
                    case ActionDTO.InvokedEntityTypes.PanelArea:
                        _AlarmSation = state;
                        OnEntityState_EventHandler(state);
                        break;
                }

                if (list != null)
                {
                    // find index
                    int iIndex = -1;
                    // Linear search for the first entry with the same IndexNo; an update whose
                    // index has no placeholder is dropped without an event.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i].IndexNo == state.IndexNo)
                        {
                            iIndex = i;
                            break;
                        }
                    }

                    if (iIndex >= 0)
                    {
                        // An empty incoming name keeps the placeholder's name; for example, a
                        // Premier PT update for IndexNo 5 with "" still shows "STATE 5".
                        if ((state.EntityName.Equals(string.Empty)))
                        {
                            state.EntityName = list[iIndex].EntityName;
                        }
                        // Replaces the entry rather than editing it, so the BindingList reports an
                        // item change.
                        list[iIndex] = state;

                        OnEntityState_EventHandler(state);
                    }
                }
            }
        }
        /// <summary>
        /// Marshals to the UI thread, then reads the callback once. A complete report clears it so
        /// later reports cannot reach it, while progress reports keep it. Cancelled is always false
        /// on this path.
        /// </summary>
        void _STURemoteCommand_CommandStatus(object sender, BasicAsyncResultEventArgs e)
        {
            if (_FormInvoke.InvokeRequired)
            {
                IAsyncResult result = _FormInvoke.BeginInvoke(new EventHandler<BasicAsyncResultEventArgs>(
                _STURemoteCommand_CommandStatus), new object[] { sender, e }
                );
                return;
            }
            else
            {
                OperationResultHandler callback = _CommandCompleteCallback;
                if (e.Complete)
                    _CommandCompleteCallback = null;

                if (callback != null)
                {
                    callback(e.Result, e.Complete, e.Success, false);
                }
            }
        }

        void CancelWDT(string strMessage, bool bComplete, bool bSuccess, bool bCancelled = false)
        {
            if (_FormInvoke.InvokeRequired)
            {
                _FormInvoke.BeginInvoke(new Action(() => CancelWDT(strMessage, bComplete, bSuccess, bCancelled)), new object[0]);
                return;
            }

            OperationResultHandler callback = _CommandCompleteCallback;
            if (callback == null) return;
            callback(strMessage??"", bComplete, bSuccess, bCancelled);
        }

        /// <summary>
        /// Tells any pending callback that its command was cancelled (complete, not successful)
        /// before installing the new one, so only the latest command receives status reports.
        /// </summary>
        void SetCommandCompleter(OperationResultHandler completeCallback)
        {
            OperationResultHandler callback = _CommandCompleteCallback;
            if (callback != null)
            {
                callback("", true, false, true);
            }
            _CommandCompleteCallback = completeCallback;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the STU remote command.
        /// </summary>
        /// <value>The STU remote command.</value>
        public ISTURemoteControl RemoteControl
        {
            // Null when the STU ID was empty.
            get { return _STURemoteCommandClient; }
        }

        /// <summary>
        /// Gets the state info output points.
        /// </summary>
        /// <value>The state info output points.</value>
        public BindingList<EntityStateInfo> Type2Entities
        {
            // Returns the live list; updates replace its entries in place, so callers should bind
            // to it rather than copy it.
            get { return _StateInfoOutputPoints; }
        }

        /// <summary>
        /// Gets the state info input points.
        /// </summary>
        /// <value>The state info input points.</value>
        public BindingList<EntityStateInfo> Type1Entities
        {
            get { return _StateInfoInputPoints; }
        }

        /// <summary>
        /// Gets the state info states.
        /// </summary>
        /// <value>The state info states.</value>
        public BindingList<EntityStateInfo> Type3Entities
        {
            get { return _StateInfoStates; }
        }
        /// <summary>
        /// Gets the state info zones.
        /// </summary>
        /// <value>The state info zones.</value>
        public BindingList<EntityStateInfo> AlarmZoneEntities
        {
            get { return _StateInfoZones; }
        }

        /// <summary>
        /// Gets or sets the device.
        /// </summary>
        /// <value>The device.</value>
        public StuActionRequest Device
        {
            // Null until SkyCommand setup finds the device.
            get { return _Device; }
            private set { _Device = value; }
        }
        #endregion

        #region IO State Utilities
        /// <summary>
        /// Returns "" for non-panel actions. Input and Output actions are looked up by 1-based
        /// index, so InvokedEntityIndex 1 reads element 0. Every other type returns the not-mapped
        /// text.
        /// </summary>
        internal string GetActionStateDescription(ActionDTO action)
        {
            // API Action
            if (!action.IsPanelAction) return "";

            EntityStateInfo state = null;

            int index = action.InvokedEntityIndex - 1; // Job is locally defined in zero so Point 1 is Job0
            switch (action.InvokedEntityType)
            {
                case ActionDTO.InvokedEntityTypes.Input:
                    state = _StateInfoInputPoints[index];
                    break;
                case ActionDTO.InvokedEntityTypes.Output:
                    state = _StateInfoOutputPoints[index];
                    break;
            }

            if (state == null) // Not Mapped
            {
                return STUStrings.STU_FUNCTION_NOT_MAPPED;
            }

            return state.GetStateDescription();
        }

        private void OnMultipathStateChangeEvent(
                            object sender,
                            ActionStateChangedEventArgs e
        )
        {
            // Marshals to the UI thread, then keeps only changes whose device ID matches Device's
            // ID, compared without regard to case.
            if (_FormInvoke.InvokeRequired)
            {
                IAsyncResult result = _FormInvoke.BeginInvoke(new EventHandler<ActionStateChangedEventArgs>(
                    OnMultipathStateChangeEvent), new object[] { sender, e }
                );
                return;
            }

            foreach (MultipathStateChangeEventData state in e.ActionStateChanges)
            {
                if (state.DeviceID.Equals(Device.SkycommandDeviceID.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    // Matches the change's EntityID to an action ID; SingleOrDefault throws if two
                    // actions share that ID.
                    ActionDTO action = Device.ControlActions.SingleOrDefault(
                                                x => x.ActionID == state.EntityID
                    );
                    if (action != null)
                    {
                        // Builds a state from the action's type, index and name with the reported
                        // state, so SkyCommand changes go through the same lookup and event as STU
                        // updates.
                        EntityStateInfo eEntityStateInfo = new EntityStateInfo(
                                        action.InvokedEntityType,
                                        action.InvokedEntityIndex,
                                        action.Name,
                                        state.State
                        );
                        EntityStateInfoEventArgs e_arg = new EntityStateInfoEventArgs(
                            new List<EntityStateInfo>() {
                                    eEntityStateInfo
                            }
                        );
                        _STURemoteCommandClient_EntityStateChange(null, e_arg);
                    }
                }
            }
        }
        #endregion

        #region Misc API Commands
        /// <summary>
        /// Like the other panel commands here, it registers the callback and then calls the STU
        /// client; results arrive through CommandStatus.
        /// </summary>
        internal void ApplyAlarmPanelState(bool Enable, OperationResultHandler completeCallback)
        {
            SetCommandCompleter(completeCallback);
            _STURemoteCommandClient.SetAlarmPanelState(Enable);
        }

        internal void RequestAlarmPanelMode(OperationResultHandler completeCallback)
        {
            SetCommandCompleter(completeCallback);
            _STURemoteCommandClient.GetAlarmPanelModeState();
        }

        internal void SetZoneIsolateStates(bool[] IsolateStates, OperationResultHandler completeCallback)
        {
            SetCommandCompleter(completeCallback);
            // The isolate array is passed to the STU client unchanged.
            _STURemoteCommandClient.SetSTUZoneIsolateStates(IsolateStates);
        }
        #endregion
        #endregion

        public void Dispose()
        {
            // Releases the remote client and nulls it, so a second call skips this step.
            if (_STURemoteCommandClient != null)
            {
                IR.RPC.Util.ReleaseRemoteObject(_STURemoteCommandClient);
                _STURemoteCommandClient = null;
            }
            if (_SkyCommandSocket != null)
            {
                // Clears the observer's handler list before disposing it, so no change event
                // reaches this controller afterwards.
                _SkyCommandSocket.ActionStateChanged = null;
                _SkyCommandSocket.Dispose();
            }
        }
    }
}
