namespace Helpers
{
    public static class ScheduleDefaults
    {
        public static class Strings
        {
            /// <summary>The stored text of a schedule that never runs.</summary>
            public static string Default()
            {
                return IR.Util.ScheduleHelper.NoSchedule();
            }
        }
    }
}
