namespace Modem
{
    /// <summary>
    /// The string table of this part. Its packed blob is not shipped, so its strings stay hidden:
    /// every offset reads as the empty string.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int offset)
        {
            return string.Empty;
        }
    }
}
