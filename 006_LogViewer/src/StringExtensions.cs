namespace LogViewer
{
    public static class StringExtensions
    {
        /// <summary>
        /// The path member a log record names by its name or description, e.g. "LAN"; default(T)
        /// when it names none.
        /// </summary>
        public static T ToPath<T>(this string path)
        {
            return MIPCommon.EnumDescriptionConverter.TryConvertEnum<T>(path);
        }
    }
}
