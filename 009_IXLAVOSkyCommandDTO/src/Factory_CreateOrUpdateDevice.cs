/*
 * Factory-side messages. One creates or updates a device record from its model, serials, revision,
 * firmware and lifecycle state. Others look up or associate the two SIMs by ICCID, and their
 * replies give a message and a PIN for each SIM. The association reply also reports whether a
 * device was created and whether the call succeeded.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class Factory_CreateOrUpdateDevice
    {
        /// <summary>
        /// Values number 0 to 3 in declaration order, so UnBorn is the value a new instance's
        /// Active property starts with. Inserting a member in the middle renumbers every member
        /// after it.
        /// </summary>
        public enum ProductionLifeTimeState
        {
            UnBorn,
            Active,
            Deactivated,
            Stolen
        }

        public DeviceModelTypes Model { get; set; }

        public String ExternalSerialNumber { get; set; }

        public String PCBSerialNumber { get; set; }

        public String ProductRevision { get; set; }

        public String FirmwareVersion { get; set; }

        public ProductionLifeTimeState Active { get; set; }
    }

    public class Factory_CreateOrUpdateDeviceResponse
    {
        public Guid DeviceID { get; set; }

        public bool AlreadyExisted { get; set; }
    }

    public class Factory_GetDeviceSIMsRequest
    {
        public string SIM1ICCID { get; set; }

        public string SIM2ICCID { get; set; }
    }

    public class Factory_GetDeviceSIMsResponse
    {
        public String SIM1Message { get; set; }
        public String SIM2Message { get; set; }

        public String SIM1PIN { get; set; }
        public String SIM2PIN { get; set; }
    }

    public class Factory_AssociateDeviceSIMsRequest
    {
        public string ExternalSerial { get; set; }

        public DeviceModelTypes Model { get; set; }

        public string SIM1ICCID { get; set; }

        public string SIM2ICCID { get; set; }
    }

    public class Factory_AssociateDeviceSIMsResponse
    {
        public String SIM1Message { get; set; }
        public String SIM2Message { get; set; }

        public String SIM1PIN { get; set; }
        public String SIM2PIN { get; set; }

        public bool CreatedDevice { get; set; }

        public bool Success { get; set; }
    }
}
