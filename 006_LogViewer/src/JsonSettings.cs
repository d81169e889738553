/*
 * Holds one shared Json.NET settings instance: indented output, reference loops skipped rather
 * than thrown on, and the expandable-type contract resolver.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    public static class JsonSettings
    {
        /// <summary>
        /// Static and mutable, so any change here affects every caller.
        /// </summary>
        public static readonly Newtonsoft.Json.JsonSerializerSettings SerializerSettings = new Newtonsoft.Json.JsonSerializerSettings()
        {
            Formatting = Newtonsoft.Json.Formatting.Indented,
            ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore,
            ContractResolver = new ExpandableContractResolver(),
        };
    }
}

#pragma warning restore CS0436, IDE1006
