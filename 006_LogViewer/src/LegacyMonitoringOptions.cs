/*
 * Options object whose monitoring-state flag defaults to false.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    public  class LegacyMonitoringOptions {
        public bool IgnoreMonitoringState { get; set; } = false;
    }
}

#pragma warning restore CS0436, IDE1006
