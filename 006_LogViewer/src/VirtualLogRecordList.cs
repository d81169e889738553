/*
 * Serves log records to a DevExpress grid in server mode, fetching them page by page from an
 * IPagedListLogQuery instead of holding the whole log in memory. The query service first reports
 * the total record count, which sizes the grid. As the grid asks for rows, any row not yet cached
 * triggers an asynchronous page request. Loaded pages arrive through an event and are stored by
 * position. Grid row indexes are mirrored against stored positions, so the last stored record is
 * shown as the first grid row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using IXLAVO.FlatFileLogging;
using MIPCommon.RPCInterfaces.Processor;

namespace LogViewer {
    public class VirtualLogRecordList : ServerModeListSource, ITypedList {
        /// <summary>
        /// Number of records requested per page in AdjustSource.
        /// </summary>
        const int extendValue = 100;
        Type type;
        IPagedListLogQuery queryService;
        /// <summary>
        /// Record count reported by the query service's index event. Page requests never reach past
        /// it; rows added by AppendRecords raise TotalRowCount but not this value.
        /// </summary>
        int localCount;
        /// <summary>
        /// Range of the last page request. The initial -1 values fail the range check in
        /// AdjustSource, so the first request always goes out.
        /// </summary>
        int oldStart = -1;
        int oldEnd = -1;

        public VirtualLogRecordList(ISynchronizeInvoke isynch, GridControl gridControl,
            GridView gridView, IPagedListLogQuery queryService) : base(isynch, gridControl, gridView) {
            type = typeof(LogRecord);
            this.queryService = queryService;
            // Both handlers are attached before Run so that events raised as soon as the service
            // starts are not lost.
            this.queryService.LogDataPageLoaded += queryService_LogDataPageLoaded;
            this.queryService.LogMessageIndexLoaded += queryService_LogMessageIndexLoaded;
            this.queryService.Run();
        }

        public int TotalCount
        {
            get
            {
                return TotalRowCount;
            }
        }

        /// <summary>
        /// Sets both the grid's row count and the limit used for page requests from the index
        /// count.
        /// </summary>
        void queryService_LogMessageIndexLoaded(object sender, LogMessageIndexLoadedEventArgs e) {
            TotalRowCount = e.Count;
            localCount = e.Count;
        }

        /// <summary>
        /// Stores each new record just past the current rows, then grows the count. Because grid
        /// indexes are mirrored, the appended records appear at the top of the grid.
        /// </summary>
        internal void AppendRecords(List<LogRecord> LogMessages) {
            int preCount = TotalRowCount;

            for (int i = 0; i < LogMessages.Count; i++) {
                SetRowValue(preCount + i, LogMessages[i]);
            }

            TotalRowCount = TotalRowCount + LogMessages.Count;
        }

        void queryService_LogMessagesDiscovered(object sender, LogMessagesDiscoveredEventArgs e) {
            int preCount = TotalRowCount;

            for (int i = 0; i < e.LogMessages.Count; i++) {
                SetRowValue(preCount + i, e.LogMessages[i]);
            }

            TotalRowCount = TotalRowCount + e.LogMessages.Count;
        }

        /// <summary>
        /// Stores a loaded page at its stored positions, starting at StartingIndex.
        /// </summary>
        void queryService_LogDataPageLoaded(object sender, LogDataPageLoadedEventArgs e) {
            for (int i = 0; i < e.LogMessages.Count; i++) {
                SetRowValue(e.StartingIndex + i, e.LogMessages[i]);
            }
        }

        protected override object this[int index] {
            get {
                return InternalGetRow(index);
            }
            set {
                // Setting a row uses the same mirrored position as reading it.
                int reverseIndex = GetReverseIndex(index);
                SetRowValue(reverseIndex, value);
            }
        }

        /// <summary>
        /// Returns null for a row that is not cached yet and asks for its page. The grid receives
        /// the real record only after the page-loaded event stores it.
        /// </summary>
        object InternalGetRow(int index) {
            int reverseIndex = GetReverseIndex(index);
            object result = null;
            bool res = RowValues.TryGetValue(reverseIndex, out result);
            if (result == null) {
                AdjustSource(reverseIndex);
            }
            return result;
        }

        /// <summary>
        /// Mirrors a grid index onto a stored position; with 500 rows, index 0 maps to 499 and
        /// index 499 maps to 0.
        /// </summary>
        int GetReverseIndex(int index) {
            return TotalRowCount - 1 - index;
        }

        void AdjustSource(int reverseIndex) 
        {
            // Chooses a page that ends at the requested row: for reverseIndex 499, startPos is 400
            // and records 400 through 499 are requested. For rows below 99, startPos is clamped to
            // 0.
            int startPos = Math.Max(0, reverseIndex + 1 - extendValue);
            if (startPos > localCount)
            {
                return; // Doing nothing.  Let the server load it async (when it loads it)
            }

            // Skips the request when the start falls inside the last requested range, so repeated
            // reads of missing rows in one page do not fire a request each time.
            if (oldStart <= startPos && startPos <= oldEnd) return;

            oldStart = startPos;
            // Caps the page end at localCount, so a page near the end of the index may hold fewer
            // than 100 records.
            oldEnd = Math.Min(localCount, startPos + extendValue);

            queryService.BeginLoadRecords(startPos, oldEnd - oldStart);
        }

        public override System.Type RowType
        {
            get { return type; }
            // Only LogRecord is accepted as the row type; any other type throws
            // NotSupportedException.
            set
            {
                if (!typeof(LogRecord).Equals(value))
                    throw new NotSupportedException();
                type = value;
            }
        }

        protected override int Count
        {
            get
            {
                return TotalRowCount;
            }
        }

        protected override void Apply(CriteriaOperator filterCriteria, ICollection<ServerModeOrderDescriptor[]> sortInfo, int groupCount, ICollection<ServerModeSummaryDescriptor> groupSummaryInfo, ICollection<ServerModeSummaryDescriptor> totalSummaryInfo) {
        }

        /// <summary>
        /// Returns only the cached rows, in ascending stored order, which is the reverse of the
        /// grid's display order. Rows whose pages have not loaded are left out.
        /// </summary>
        protected override IList GetAllFilteredAndSortedRows() {
            return RowValues.OrderBy(kvp => kvp.Key).Select(kvp => kvp.Value).Cast<LogRecord>().ToList();
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) {
            return RowType.Name;
        }

        /// <summary>
        /// Exposes a fixed list of LogRecord properties, in this order, as the grid's columns.
        /// Properties not named here are not offered to the grid.
        /// </summary>
        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors) {
            PropertyDescriptorFactory factory = new PropertyDescriptorFactory();
            PropertyDescriptor[] properties ={
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.UtcTime))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.ServerTime))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.LocalTime))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.ClientCode))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.DeviceID))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.EventTypeStr))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.Direction))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.Path))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.MessageAbridged))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.ProtocolData))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.RawMessageData))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.ActionName))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.ReportingFormat))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.AlarmEventName))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.Who))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.What))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.Where))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.EventAreaNumber))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.EventPointString))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.ReceiverID))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.RemoteEndPoint))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.Source))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => p.Category))),
                factory.Create(RowType.GetProperty(PropertyName.Lambda<LogRecord>(p => (object)p.SequenceNumber)))
            };

            return new PropertyDescriptorCollection(properties);
        }

        /// <summary>
        /// Stops the query service and detaches both handlers, so no further pages are stored into
        /// this list, before the base class is disposed.
        /// </summary>
        public override void Dispose() {
           this.queryService.Abort();
           this.queryService.LogDataPageLoaded -= queryService_LogDataPageLoaded;
           this.queryService.LogMessageIndexLoaded -= queryService_LogMessageIndexLoaded;
           base.Dispose();
        }
    }
}
