using System;
using System.Collections.Generic;

namespace MultiIPCommand.Models
{
    /// <summary>The SkyCommand users associated with one device.</summary>
    [Serializable]
    public class SkyCommandAssociatedUsers
    {
        public List<SkyCommandUser> Users { get; set; } = new List<SkyCommandUser>();
    }

    /// <summary>One SkyCommand user, as SkyCommand describes a user associated with a device.</summary>
    [Serializable]
    public class SkyCommandUser
    {
        public string UserName { get; set; }
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool HasPIN { get; set; }
    }

    /// <summary>The outcome of associating a SkyCommand user with a device or removing one.</summary>
    [Serializable]
    public class SkyCommandUserResult
    {
        public bool Success { get; set; }
        /// <summary>SkyCommand's answer, or why the request was refused.</summary>
        public string Message { get; set; }
    }
}
