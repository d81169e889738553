/*
 * Constant texts for the user interface, in three static classes: captions and errors for the
 * SkyCommand remote-control screens, a marker for an unmapped function, and general notices with a
 * file-dialog filter.
 */
namespace LogViewer
{
    /// <summary>Texts of the SkyCommand remote-control screens.</summary>
    internal static class Strings
    {
        internal const string CONNECTION_SC_ERROR = "Could not connect to SkyCommand.";
        internal const string SC_LIVE_UPDATES = "SkyCommand Live Updates";
        internal const string LabelError = "Error";
        internal const string LabelNotApplicable = "Not applicable";
        internal const string LabelNotInScope = "Not in scope";
        internal const string LabelOnFor = "On for";
        internal const string LabelSecs = "secs";
        internal const string LabelToggling = "Toggling...";
        internal const string LabelTurnOff = "Turn Off";
        internal const string LabelTurnOn = "Turn On";
        /// <summary>
        /// Ends with a space, so text joined after it stays apart.
        /// </summary>
        internal const string LabelTurning = "Turning ";
        internal const string LblRequestFailed = "Request failed: ";
    }

    internal static class STUStrings
    {
        internal const string STU_FUNCTION_NOT_MAPPED = "Not mapped";
    }

    internal static class StringConstants
    {
        internal const string Attention = "Attention";
        internal const string DisconnectedFromServer = "Disconnected from server";
        /// <summary>
        /// Description and pattern pairs separated by bars, as FileDialog.Filter reads them: CSV
        /// files first, then all files.
        /// </summary>
        internal const string MIPFormTypeCsv = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
    }
}
