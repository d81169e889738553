/*
 * Pairs a ManagedDeviceColumn value with a display Name and a flag for whether it is selected.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class ManagedDeviceColumnDTO
    {
        public ManagedDeviceColumn DeviceColumn { get; set; }

        public String Name { get; set; }

        public bool IsSelected { get; set; }        
    }
}
