/*
 * Exports chosen STU entities to a JSON file. It loads them by id through a remote data context
 * and copies each one into a StuRecord. It may then reset each record's monitoring state, and it
 * serializes the list with the shared settings. The data context is released in a finally block,
 * even when loading or serializing throws.
 */
#pragma warning disable CS0436, IDE1006

namespace LogViewer {
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Linq;

    using MIPCommon.RPCInterfaces.Processor;
    using MIPCommon.Domain;

    using NHibernate.Criterion;

    public class StuExporter {

        private string outputPath;

        private IProcessorRPCRoot processorRoot;

        private List<Guid> stuIds = new List<Guid>();

        private MonitoringOptions options = new MonitoringOptions();

        /// <summary>
        /// Copies the ids right away and reads the processor root from the session singleton when
        /// the exporter is built.
        /// </summary>
        public StuExporter(IEnumerable<Guid> ids, string path)
        {
            stuIds = ids.ToList();
            outputPath = path;
            processorRoot = ProcessorSession.Instance.ProcessorRoot;
        }
    
        public async Task ExportAsync()
        {
            // FileMode.Create truncates any existing file before data is fetched, so a failed
            // query leaves an empty file.
            using var fileStream = System.IO.File.Open(outputPath, System.IO.FileMode.Create);
            using var writer = new System.IO.StreamWriter(fileStream);

            var dataContext = processorRoot.GetRemoteDataContext();
            try {
                var stus = dataContext.GetItems<MIPCommon.Domain.STU>(Restrictions.In(Projections.Id(), stuIds), new NHibernate.Criterion.Order[]{ }).ToList();

                var records = stus.Select(stu => ObjectFactory<StuRecord>.CreateFrom(stu)).ToList();

                foreach ( var record in records ) {
                    // The options field is always a fresh MonitoringOptions with its default of
                    // true, so every record is exported as NeverEnrolled.
                    if ( options.IgnoreMonitoringState ) {
                        record.MonitoringState = EStuMonitoringState.NeverEnrolled;
                    }
                }

                var json = Newtonsoft.Json.JsonConvert.SerializeObject( records, JsonSettings.SerializerSettings );
                await writer.WriteAsync(json);
            } finally {
                IR.RPC.Util.ReleaseRemoteObject(dataContext);
            }
        }
    }
}

#pragma warning restore CS0436, IDE1006
