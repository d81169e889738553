namespace A
{
    /// <summary>
    /// The string table of this part. Its packed blob is not shipped, so its strings stay hidden:
    /// every offset reads as the empty string.
    /// </summary>
    internal static class c5a7887dec5dd2c6e7d9ea0c3d80e8d4e
    {
        internal static string ca7f3216086fd53adf449d2210b6e94f5(int offset)
        {
            return string.Empty;
        }
    }
}
