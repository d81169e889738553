using System;

namespace MultiIPCommand.Models
{
    /// <summary>The SkyCommand users associated with one device.</summary>
    [Serializable]
    public class SkyCommandAssociatedUsers
    {
    }

    /// <summary>The outcome of associating a SkyCommand user with a device or removing one.</summary>
    [Serializable]
    public class SkyCommandUserResult
    {
    }
}
