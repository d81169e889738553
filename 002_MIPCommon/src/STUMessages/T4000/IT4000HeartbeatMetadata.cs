namespace MIPCommon.STUMessages.T4000
{
    // just retrieve the meta data for the heartbeat without any awareness of encryption.
    public interface IT4000HeartbeatMetadata:IMultipathDeviceMessage
    {
        bool IgnoreTimeStamp { get; }
        /// <summary>
        /// Signed byte, so values range from -128 to 127. RetryCount is unsigned, 0 to 255.
        /// </summary>
        sbyte Rssi { get; }
        byte RetryCount { get; }
        string FlagsDesc { get; }
        bool VinSupply { get; }
        bool BatteryPresent { get; }
        bool PanelPabxConnected { get; }
        bool PanelSerialComms { get; }
        bool Panel2SerialComms { get; }
        bool DefaultedDatabase { get; }
        bool UncommittedDatabase { get; }
        bool ReviewRunning { get; }
    }
}
