using System.Collections.Generic;

namespace MIPCommon
{
    /// <summary>
    /// The shared screens' display strings, looked up by name the way a resource manager is.
    /// </summary>
    public static class Common
    {
        public static readonly TextResources Res = new TextResources
        {
            { "BulkSTUDataLoadForm.TOOLTIP.INITANDCLC", "How many STUs are written in each batch." },
            { "BulkSTUDataLoadForm.ASK.SUBMITJOBS.MESSAGE", "Write {0} STUs in batches of {1}?" },
            { "BulkSTUDataLoadForm.ASK.SUBMITJOBS.TITLE", "Submit Jobs" },
            { "BulkSTUDataLoadForm.CANCELREQUEST.MESSAGE", "Cancelling after the current batch..." },
        };
    }

    public class TextResources : Dictionary<string, string>
    {
        /// <summary>The text of that name, or null when there is none.</summary>
        public string GetString(string name)
        {
            string text;
            return TryGetValue(name, out text) ? text : null;
        }
    }
}
