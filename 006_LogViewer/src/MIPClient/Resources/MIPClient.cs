/*
 * Holds the fixed message texts that the main form shows in its connection error, snapshot and
 * admin-check message boxes.
 */
namespace MIPClient.Resources
{
    /// <summary>Message texts of the main window.</summary>
    internal static class MIPClient
    {
        internal const string ErrorCancelConnecting = "Could not connect to the server.";
        internal const string SnapshotTaken = "The database snapshot has been taken.";
        internal const string YouMustBeAdmin = "You must be an administrator to do this.";
    }
}
