namespace LogViewer
{
    /// <summary>
    /// Licence keys are written in groups, e.g. "ABCD-0123-4567-89EF"; the key itself is the
    /// characters without the separators.
    /// </summary>
    public static class KeyNormalizer
    {
        public static string StripSeparators(string key)
        {
            return key.Replace(" ", "").Replace("-", "");
        }

        public static string Normalize(string key)
        {
            return StripSeparators(key).ToUpperInvariant();
        }
    }

    public static class CharFilter
    {
        /// <summary>
        /// Licence keys are hexadecimal: digits and the letters A to F.
        /// </summary>
        public static bool IsAllowed(char c)
        {
            return System.Uri.IsHexDigit(c);
        }
    }
}
