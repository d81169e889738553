/*
 * Adapts a row store to the DevExpress server-mode list interface so a grid view can show rows it
 * does not hold itself. Subclasses supply the row type, indexer, count, filtered rows and Apply,
 * and the explicit interface members forward to them. Background work reports results through
 * TotalRowCount and SetRowValue, which update shared state and then refresh the grid on the UI
 * thread through the ISynchronizeInvoke when called from another thread. Row keys are plain
 * indexes, and group, summary and unique-value queries return empty results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

namespace LogViewer {
	public abstract class ServerModeListSource : DevExpress.Data.IListServer, IList, System.IDisposable {
		ISynchronizeInvoke synchronizeInvoke;
		DevExpress.XtraGrid.GridControl gridControl;
		DevExpress.XtraGrid.Views.Grid.GridView gridView;
		/// <summary>
		/// Reset to zero by Clear together with the RowValues cache.
		/// </summary>
		protected int CachedCount = 0;
		/// <summary>
		/// Backing value of TotalRowCount; within this class it is written only in
		/// SetTotalRowCount.
		/// </summary>
		int count;
		EventHandler<DevExpress.Data.ServerModeExceptionThrownEventArgs> exceptionThrown;
		EventHandler<DevExpress.Data.ServerModeInconsistencyDetectedEventArgs> inconsistencyDetected;
		
		public abstract Type RowType { get; set; }
		protected abstract System.Collections.IList GetAllFilteredAndSortedRows();
		protected abstract object this[int index] { get; set; }
		protected abstract int Count { get; }
		protected abstract void Apply(DevExpress.Data.Filtering.CriteriaOperator filterCriteria, ICollection<DevExpress.Data.ServerModeOrderDescriptor[]> sortInfo, int groupCount, ICollection<DevExpress.Data.ServerModeSummaryDescriptor> groupSummaryInfo, ICollection<DevExpress.Data.ServerModeSummaryDescriptor> totalSummaryInfo);

		/// <summary>
		/// Guards RowValues, which SetRowValue writes and Clear empties, possibly from different
		/// threads.
		/// </summary>
		protected object LockObject = new object();
		/// <summary>
		/// Cached row values keyed by row handle; a later SetRowValue for the same handle
		/// overwrites the earlier one.
		/// </summary>
		protected Dictionary<int, object> RowValues = new Dictionary<int, object>();

		public ServerModeListSource(ISynchronizeInvoke synchronizeInvoke, DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView) {
			this.synchronizeInvoke = synchronizeInvoke;
			this.gridControl = gridControl;
			this.gridView = gridView;
		}

		/// <summary>
		/// Leaves count untouched, so the grid keeps its row total but loses every cached value
		/// until SetRowValue fills them again.
		/// </summary>
		public virtual void Clear() {
			lock(LockObject) {
				this.CachedCount = 0;
				RowValues.Clear();
				gridView.LayoutChanged();
			}
		}

		protected int TotalRowCount {
			get { return count; }
			// Off the UI thread the update is queued with BeginInvoke and the setter returns
			// first, so reading TotalRowCount right afterwards can still give the old value.
			set {
                int n = value;
				if(synchronizeInvoke.InvokeRequired)
					synchronizeInvoke.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate { SetTotalRowCount(n); }), null);
				else
					SetTotalRowCount(n);
			}
		}
		/// <summary>
		/// Keeps the grid following the tail: with count 10 and focus on handle 9, a new value of
		/// 15 moves focus to 14, while focus on handle 5 stays put.
		/// </summary>
		void SetTotalRowCount(int newValue) {
			int focusedHandle = gridView.FocusedRowHandle;
			// The handle >= 0 test leaves negative handles, such as no focused row, out of the
			// tail-following rule.
			bool isFocusedRowLastRow = focusedHandle >= 0 && focusedHandle == count - 1;

			this.count = newValue;
			gridView.LayoutChanged();
			if(isFocusedRowLastRow) gridView.FocusedRowHandle = count - 1;
		}

		/// <summary>
		/// The value is stored under the lock first, so the row refresh that follows reads the new
		/// value; the refresh itself runs outside the lock.
		/// </summary>
		protected void SetRowValue(int rowHandle, object value) {
			lock(LockObject) { RowValues[rowHandle] = value; }
			if(synchronizeInvoke.InvokeRequired)
				synchronizeInvoke.BeginInvoke(new System.Windows.Forms.MethodInvoker(delegate() { gridView.RefreshRow(rowHandle); }), null);
			else
				gridView.RefreshRow(rowHandle);
		}

		#region IList
		int IList.Add(object value) {
            throw new NotImplementedException();
        }

		void IList.Clear() {
			Clear();
		}

		bool IList.Contains(object value) {
            throw new NotImplementedException();
        }

		IList DevExpress.Data.IListServer.GetAllFilteredAndSortedRows() {
			return GetAllFilteredAndSortedRows();
		}

		bool IList.IsFixedSize {
			get { return false; }
		}

		/// <summary>
		/// Reported as read-only, matching the IList editing members that do not change the list.
		/// </summary>
		bool IList.IsReadOnly {
			get { return true; }
		}

		object IList.this[int index] {
			get { return this[index]; }
			set { this[index] = value; }
		}

		int IList.IndexOf(object value) {
            throw new NotImplementedException();
        }

		void IList.Insert(int index, object value) {
            throw new NotImplementedException();
        }

		void IList.Remove(object value) {
            throw new NotImplementedException();
        }

		void IList.RemoveAt(int index) {
            throw new NotImplementedException();
        }

		int ICollection.Count {
			get { return Count; }
		}

		bool ICollection.IsSynchronized {
			get { return false; }
		}

		object ICollection.SyncRoot {
			get { throw new NotImplementedException(); }
		}

		void DevExpress.Data.IListServer.Apply(DevExpress.Data.Filtering.CriteriaOperator filterCriteria, ICollection<DevExpress.Data.ServerModeOrderDescriptor[]> sortInfo, int groupCount, ICollection<DevExpress.Data.ServerModeSummaryDescriptor> groupSummaryInfo, ICollection<DevExpress.Data.ServerModeSummaryDescriptor> totalSummaryInfo) {
			Apply(filterCriteria, sortInfo, groupCount, groupSummaryInfo, totalSummaryInfo);
		}

		void ICollection.CopyTo(System.Array array, int index) {
            throw new NotImplementedException();
        }

		int DevExpress.Data.IListServer.FindIncremental(DevExpress.Data.Filtering.CriteriaOperator expression, string value, int startIndex, bool searchUp, bool ignorePreviousCriteria, bool allowLoop) {
			throw new NotImplementedException();
		}

		event EventHandler<DevExpress.Data.ServerModeExceptionThrownEventArgs> DevExpress.Data.IListServer.ExceptionThrown {
			add { exceptionThrown += value; }
			remove { exceptionThrown -= value; }
		}

		/// <summary>
		/// No group information is produced, so the view gets an empty list for any parent group.
		/// </summary>
		List<DevExpress.Data.ListSourceGroupInfo> DevExpress.Data.IListServer.GetGroupInfo(DevExpress.Data.ListSourceGroupInfo parentGroup) {
			return new List<DevExpress.Data.ListSourceGroupInfo>();
		}

		/// <summary>
		/// Keys are boxed row indexes made by GetRowKey, so the cast back to int assumes a key of
		/// that form.
		/// </summary>
		int DevExpress.Data.IListServer.GetRowIndexByKey(object key) {
			return (int)key;
		}

		/// <summary>
		/// The index doubles as the key, so a row's key is tied to its position rather than its
		/// content.
		/// </summary>
		object DevExpress.Data.IListServer.GetRowKey(int index) {
			return index;
		}

		List<object> DevExpress.Data.IListServer.GetTotalSummary() {
			return new List<object>();
		}

		object[] DevExpress.Data.IListServer.GetUniqueColumnValues(DevExpress.Data.Filtering.CriteriaOperator filterCriteria, int propertyDescriptorIndex, DevExpress.Data.Filtering.CriteriaOperator baseCriteria, bool showBlankItems) {
			return new object[] { };
		}

		event EventHandler<DevExpress.Data.ServerModeInconsistencyDetectedEventArgs> DevExpress.Data.IListServer.InconsistencyDetected {
			add { inconsistencyDetected += value; }
			remove { inconsistencyDetected -= value; }
		}

		int DevExpress.Data.IListServer.LocateByValue(DevExpress.Data.Filtering.CriteriaOperator condition, object value, int startIndex, bool searchUp) {
            throw new NotImplementedException();
        }

		bool DevExpress.Data.IListServer.PrefetchRows(DevExpress.Data.ListSourceGroupInfo[] groupInfo, CancellationToken cancellationToken) {
			return false;
		}

		void DevExpress.Data.IListServer.Refresh() {
			throw new NotImplementedException();
		}

		IEnumerator IEnumerable.GetEnumerator() {
            throw new NotImplementedException();
        }
		#endregion

		/// <summary>
		/// Releases nothing here; subclasses can override it to free their own resources.
		/// </summary>
		public virtual void Dispose() {
		}

        int DevExpress.Data.IListServer.LocateByExpression(DevExpress.Data.Filtering.CriteriaOperator condition, int startIndex, bool searchUp) {
            throw new NotImplementedException();
        }
    }
}
