// Stand-in for the DevExpress WinForms suite (not served by any registry), DevExpress.Data part: the server-mode
// list contract (IListServer and the descriptors it passes) that 006's ServerModeListSource implements, and the
// criteria base type of DevExpress.Data.Filtering; also the summary kinds a grid view names. Written from 006's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using DevExpress.Data.Filtering;

namespace DevExpress.Data.Filtering
{
    /// <summary>A filter condition handed to a server-mode list; the lists here apply none of their own.</summary>
    public abstract class CriteriaOperator
    {
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }

    /// <summary>A list whose rows live on a server: the view asks it to sort, filter, group and find rows.</summary>
    public interface IListServer : IList
    {
        event EventHandler<ServerModeExceptionThrownEventArgs> ExceptionThrown;
        event EventHandler<ServerModeInconsistencyDetectedEventArgs> InconsistencyDetected;

        void Apply(CriteriaOperator filterCriteria, ICollection<ServerModeOrderDescriptor[]> sortInfo, int groupCount,
            ICollection<ServerModeSummaryDescriptor> groupSummaryInfo, ICollection<ServerModeSummaryDescriptor> totalSummaryInfo);
        int FindIncremental(CriteriaOperator expression, string value, int startIndex, bool searchUp, bool ignorePreviousCriteria, bool allowLoop);
        IList GetAllFilteredAndSortedRows();
        List<ListSourceGroupInfo> GetGroupInfo(ListSourceGroupInfo parentGroup);
        int GetRowIndexByKey(object key);
        object GetRowKey(int index);
        List<object> GetTotalSummary();
        object[] GetUniqueColumnValues(CriteriaOperator filterCriteria, int propertyDescriptorIndex, CriteriaOperator baseCriteria, bool showBlankItems);
        int LocateByValue(CriteriaOperator condition, object value, int startIndex, bool searchUp);
        int LocateByExpression(CriteriaOperator condition, int startIndex, bool searchUp);
        bool PrefetchRows(ListSourceGroupInfo[] groupInfo, CancellationToken cancellationToken);
        void Refresh();
    }

    // The descriptors and event arguments carry nothing that 006 reads.
    public class ServerModeOrderDescriptor { }

    public class ServerModeSummaryDescriptor { }

    public class ListSourceGroupInfo { }

    public class ServerModeExceptionThrownEventArgs : EventArgs { }

    public class ServerModeInconsistencyDetectedEventArgs : EventArgs { }
}
