using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LogViewer
{
    /// <summary>
    /// The list of automatic hard-reset intervals ("Every 4 hours", "Every 2 days", "Daily").
    /// </summary>
    public class ResetOptionComboBox : ComboBox
    {
        /// <summary>
        /// The chosen item read as an interval: "N hours" or "N days", and one day for an item
        /// that names neither (daily). Nothing chosen reads as the first item.
        /// </summary>
        public TimeSpan GetSelectedInterval()
        {
            string text = Convert.ToString(SelectedItem ?? (Items.Count > 0 ? Items[0] : null));
            Match match = Regex.Match(text ?? string.Empty, @"(\d+)\s*(hour|day)", RegexOptions.IgnoreCase);
            if (!match.Success)
                return TimeSpan.FromDays(1);
            int count = int.Parse(match.Groups[1].Value);
            return match.Groups[2].Value.ToLowerInvariant() == "hour" ? TimeSpan.FromHours(count) : TimeSpan.FromDays(count);
        }
    }
}
