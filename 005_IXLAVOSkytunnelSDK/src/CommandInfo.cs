/*
 * Holds a command's identifier, name and status as nullable settable strings; the serial-number
 * property can be read and set only inside the class.
 */
using IXLAVO.Skytunnel.Common.Messages;
using DTO = IXLAVO.SkyCommand.DTO.Common;
#nullable enable

namespace IXLAVO.Skytunnel.SDK
{
    public class CommandInfo
    {
        public string? ID { get; set; }

        private string? ControllerSerialNumber { get; set; }
        
        public string? Name { get; set; }
        public string? Status { get; set; }
    }
}
