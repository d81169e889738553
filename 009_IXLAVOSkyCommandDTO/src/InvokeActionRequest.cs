/*
 * Request and response shapes for invoking an action, polling an entity's status, and fetching
 * initial states for several actions of one device.
 */
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class InvokeActionRequest
    {
        public string DeviceID { get; set; }
        public string ActionID { get; set; }
        public string ActionData { get; set; }

        public string ResultErrorString { get; set; }

        public EntityTypes EntityType { get; set; }

        public int InvokeDurationMS { get; set; }
    }

    public class PollEntityStatusRequest
    {
        public string DeviceID { get; set; }
        public string ActionID { get; set; }

        /// <summary>
        /// stop us rambling
        /// </summary>
        public int Sequence { get; set; }
    }

    public class AsyncInitialStateRequest
    {
        public string DeviceID { get; set; }
        public List<string> ActionIDs { get; set; }
    }

    public class AsyncInitialStateResponse
    {
        /// <summary>
        /// Defaults to an empty string, so an unset response carries no error text rather than
        /// null.
        /// </summary>
        public string ErrorMessage { get; set; } = "";
    }
}
