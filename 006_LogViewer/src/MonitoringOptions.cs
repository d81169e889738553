/*
 * Options object whose IgnoreMonitoringState flag defaults to true.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    public class MonitoringOptions {
        public bool IgnoreMonitoringState  { get; set; } = true;
    }
}

#pragma warning restore CS0436, IDE1006
