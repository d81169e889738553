/*
 * Remote control of a single STU. It covers SX panel queries and controls, STU aux pulse,
 * level-set and toggle, alarm panel mode, zone isolation, system control commands and the device
 * data limit. Outcomes come back through the CommandStatus and EntityStateChange events.
 */
using System;
using IR.RPC;
using MIPCommon.Domain;
using MIPCommon.STUMessages.T4000;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISTURemoteControl:IRemoteGlobalInterface
    {
        event EventHandler<BasicAsyncResultEventArgs> CommandStatus;
        event EventHandler<EntityStateInfoEventArgs> EntityStateChange;

        /// <summary>
        /// Each SX call takes the panel's phone number and PIN as strings on every invocation.
        /// </summary>
        void CheckSXConnectivity(string strPhone, string strPin);
        void SendSXGetHAuxState(string strPhone, string strPin, int nAux);
        void SendSXGetAreaState(string strPhone, string strPin, int nArea);
        void SendSXHAuxControl(string strPhone, string strPin, int nAux, bool bOn);
        void SendSXAreaControl(string strPhone, string strPin, int nArea, bool bOn);
        void GetAuxStates();

        /// <summary>
        /// In these three aux calls, byUser and deviceAction are optional and default to empty
        /// strings.
        /// </summary>
        void PulseSTUAux(int nStuAux, int pulseMS, string byUser = "", string deviceAction = "");
        void LevelSetSTUAuxState(int nStuAux, bool bOn, string byUser = "", string deviceAction = "");
        void ToggleSTUAux(int nStuAux, string byUser = "", string deviceAction = "");
        void GetAlarmPanelModeState();
        void SetAlarmPanelState(bool bOn);
        void SetSTUZoneIsolateStates(bool[] isolateStates);

        void T4000SystemControlCommand(ESysControl action, double duration);

        void UpdateDeviceDataLimit(long limit);

        [Obsolete]
        void UpdateControlActionsFromPanel(string strPhone, string strPin);
    }
}
