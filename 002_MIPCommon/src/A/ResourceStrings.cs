namespace A
{
    /// <summary>
    /// The string table of this part. Its packed blob is not shipped, so its strings stay hidden:
    /// every offset reads as the empty string.
    /// </summary>
    internal static class ResourceStrings
    {
        internal static string ReadString(int offset)
        {
            return string.Empty;
        }
    }
}
