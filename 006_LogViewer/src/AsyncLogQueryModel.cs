using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using IXLAVO.FlatFileLogging.Query;
using IXLAVO.FlatFileLogging;
using IXLAVO.SkyCommand.DTO;
using IR.RPC;

namespace LogViewer {
	/// <summary>
	/// Uses an <see cref="MIPCommon.RPCInterfaces.Processor.IAsyncLogQuery"/> instance to access log records from 
	/// a processor. Aggregates log records and provides operations 
	/// to navigate the time domain of log records, and operations to control 
	/// live update of log records from a processor.
	/// </summary>
	public class LiveLogModel : IDisposable {
		private BindingList<LogRecord> logs;
		private LogQueryParams queryParams;
		private MIPCommon.RPCInterfaces.Processor.IAsyncLogQuery liveQuery;
		private ProcessorSession session;
		private bool liveUpdate = false;
		private object syncRoot = new object();
		private List<LogRecord> records = new List<LogRecord>();
		public LiveLogModel( LogQueryParams queryParams ) {
			// The BindingList wraps records rather than copying them, so the handlers below change
			// records directly and raise no ListChanged; binders learn of changes only through the
			// Discovered and Completed events.
			this.logs = new BindingList<LogRecord>( 
				this.records );
			this.QueryParams = queryParams;
			this.session = ProcessorSession.Instance;
		}
		/// <summary>
		/// Live start and the live handler take records.First() as the newest time, so this
		/// comparer must keep the latest record at index 0.
		/// </summary>
		private static readonly IXLAVO.FlatFileLogging.Query.LogRecordComparer RecordComparer = 
			new IXLAVO.FlatFileLogging.Query.LogRecordComparer( true );
		public LogQueryParams QueryParams {
			get { return this.queryParams; }
			private set { this.queryParams = value; }
		}
		public event EventHandler ForwardQueryCompleted;
		private void OnForwardQueryCompleted() {
			var e = this.ForwardQueryCompleted;
			if( e != null ) e( this, EventArgs.Empty );
		}
		public event EventHandler BackwardQueryCompleted;
		private void OnBackwardQueryCompleted() {
			var e = this.BackwardQueryCompleted;
			if( e != null ) e( this, EventArgs.Empty );
		}
		public event EventHandler<NumberLogsDiscoveredEventArgs> NewLogsDiscovered;
		/// <summary>
		/// Fires when new log records are discovered from the log query.
		/// </summary>
		/// <param name="count">Number of new log records discovered.</param>
		public void OnNewLogsDiscovered( int count ) {
			var e = this.NewLogsDiscovered;
			if( e != null ) e( this, new NumberLogsDiscoveredEventArgs( count ) );
		}
		public event EventHandler<NumberLogsDiscoveredEventArgs> OldLogsDiscovered;
		/// <summary>
		/// Fires when older log records are discovered from the asynchronous log query.
		/// </summary>
		/// <param name="count">Number of older log records discovered.</param>
		private void OnOldLogsDiscovered( int count ) {
			var e = this.OldLogsDiscovered;
			if( e != null ) e( this, new NumberLogsDiscoveredEventArgs( count ) );
		}

		public event EventHandler QueryStarting;
		private void OnQueryStarting() {
			var e = this.QueryStarting;
			if( e != null ) e( this, EventArgs.Empty );
		}

		public BindingList<LogRecord> Logs {
			get { return this.logs; }
		}
		/// <summary>
		/// Gets or sets whether to actively pull for updates from the Processor the 
		/// data is being retrieved from.
		/// </summary>
		public bool LiveUpdate {
			get { return this.liveUpdate; }
			private set { this.liveUpdate = value; }
		}

		/// <summary>
		/// Passing the current UtcTo leaves the range unchanged; with no records yet it loads the
		/// whole current range.
		/// </summary>
		public void RefreshLogs( bool startLive ) {
			this.LoadNewerLogs( this.QueryParams.UtcTo );
			if( startLive ) this.StartLiveUpdate();
		}

		public void LoadOlderLogs( int hours ) {
			this.LoadOlderLogs( this.QueryParams.UtcFrom.AddHours( 
				-hours ) );
		}
		/// <summary>
		/// Gets older log records beginning at the current timespan to the new timespan.
		/// </summary>
		/// <param name="from">From timespan prior to current timespan.</param>
		public void LoadOlderLogs( DateTime from ) {
			// The range only ever grows backwards; a start later than the current UtcFrom is
			// ignored.
			if( this.QueryParams.UtcFrom < from ) return;
			var e = MIPCommon.SystemConfiguration.DeepCloneExtensions.DeepClone<LogQueryParams>( this.QueryParams );
			// UtcTo must take the old UtcFrom before the next line overwrites it. UtcFrom 08:00
			// and hours 2 query 06:00 to 08:00 and leave UtcFrom at 06:00.
			e.UtcTo = this.QueryParams.UtcFrom;
			e.UtcFrom = this.QueryParams.UtcFrom  = from;
			this.OnQueryStarting();
			var f = this.session.MessageLog.CreateLogQuery( e, 
				false );
			f.LogMessageDiscovered += this.OnOlderLogMessagesDiscovered;
			f.QueryCompleted += this.OnOlderQueryCompleted;
			f.Run();
		}
		private void OnOlderLogMessagesDiscovered( object sender, 
			MIPCommon.RPCInterfaces.Processor.LogMessagesDiscoveredEventArgs args ) {
			var e = args.LogMessages.Cast<LogRecord>().ToList();
			e.Sort( LiveLogModel.RecordComparer );
			// Discovery callbacks can overlap, so every change to records goes through syncRoot.
			// The events fire outside the lock.
			lock( this.syncRoot ) {
				this.records.AddRange( e );
				this.records.Sort( LiveLogModel.RecordComparer );
			}
			this.OnOldLogsDiscovered( e.Count );
		}
		/// <summary>
		/// A one-shot query is unhooked and released only when it completes. The live query has no
		/// completion handler and is released in StopLiveUpdate or Dispose.
		/// </summary>
		private void OnOlderQueryCompleted( object sender, EventArgs args ) {
			var e = sender as MIPCommon.RPCInterfaces.Processor.IAsyncLogQuery;
			if( e == null ) return;
			e.LogMessageDiscovered -= this.OnOlderLogMessagesDiscovered;
			e.QueryCompleted -= this.OnOlderQueryCompleted;
			Util.ReleaseRemoteObject( e );
			this.OnBackwardQueryCompleted();
		}
		/// <summary>
		/// Gets newer log records beginning at the current timespan to the new timespan.
		/// </summary>
		/// <param name="hours">Hours past the current timespan.</param>
		public void LoadNewerLogs( int hours ) {
			this.LoadNewerLogs( this.QueryParams.UtcTo.AddHours( hours ) );
		}
		/// <summary>
		/// Gets newer log records beginning at the current timespan to the new timespan.
		/// </summary>
		/// <param name="to">To timespan post current timespan.</param>
		public void LoadNewerLogs( DateTime to ) {
			// The range only ever grows forwards; an end earlier than UtcTo is ignored.
			if( this.QueryParams.UtcTo > to ) return;
			var e = MIPCommon.SystemConfiguration.DeepCloneExtensions.DeepClone<LogQueryParams>( this.QueryParams );
			// With no records yet, the query spans the whole current range from UtcFrom. Otherwise
			// it starts one tick after UtcTo so the boundary record is not fetched twice: UtcTo
			// 10:00:00 gives a start of 10:00:00.0000001.
			if( this.records.Count == 0 ) {
				e.UtcFrom = this.QueryParams.UtcFrom;
				e.UtcTo = this.QueryParams.UtcTo = to;
			}
			else {
				e.UtcFrom = this.QueryParams.UtcTo.AddTicks( 1 );
				e.UtcTo = this.QueryParams.UtcTo = to;
			}
			this.OnQueryStarting();
			var f = this.session.MessageLog.CreateLogQuery( e, 
				false );
			f.LogMessageDiscovered += this.OnNewerLogMessagesDiscovered;
			f.QueryCompleted += this.OnNewerQueryCompleted;
			f.Run();
		}
		private void OnNewerLogMessagesDiscovered( object sender, 
			MIPCommon.RPCInterfaces.Processor.LogMessagesDiscoveredEventArgs args ) {
			var e = args.LogMessages.Cast<LogRecord>().ToList();
			e.Sort( LiveLogModel.RecordComparer );
			lock( this.syncRoot ) {
				this.records.InsertRange( 0, e );
				this.records.Sort( LiveLogModel.RecordComparer );
			}
			this.OnNewLogsDiscovered( e.Count );
		}
		private void OnNewerQueryCompleted( object sender, EventArgs args ) {
			var e = sender as MIPCommon.RPCInterfaces.Processor.IAsyncLogQuery;
			if( e == null ) return;
			e.LogMessageDiscovered -= this.OnNewerLogMessagesDiscovered;
			e.QueryCompleted -= this.OnNewerQueryCompleted;
			Util.ReleaseRemoteObject( e );
			this.OnForwardQueryCompleted();
		}
		/// <summary>
		/// Begin live updates from the Processor on new log entries.
		/// </summary>
		public void StartLiveUpdate() {
			if( this.LiveUpdate ) return;
			this.LiveUpdate = true;
			var e = MIPCommon.SystemConfiguration.DeepCloneExtensions.DeepClone<LogQueryParams>( this.QueryParams );
			// With no records, live updates start at the earlier of UtcTo and now, so a future
			// UtcTo cannot skip entries written before it.
			if( this.records.Count == 0 ) {
				var f = DateTime.UtcNow;
				DateTime g = (QueryParams.UtcTo < f) ? (this.QueryParams.UtcTo) : (f);
				this.QueryParams.UtcTo = e.UtcFrom = g;
			}
			else {
				// Start one tick after the newest record held, so it is not received again.
				this.QueryParams.UtcTo = e.UtcFrom = 
				  this.records.First().UtcTime.AddTicks( 1 );
			}
			// Live queries have no upper bound and run until StopLiveUpdate aborts them.
			e.UtcTo = DateTime.MaxValue;
			this.OnQueryStarting();
			this.liveQuery = this.session.MessageLog.CreateLogQuery( 
				e, true );
			this.liveQuery.LogMessageDiscovered += this.OnLiveLogMessagesDiscovered;
			this.liveQuery.Run();
		}
		/// <summary>
		/// Stop receiving live updates from the Processor for any new log entries.
		/// </summary>
		public void StopLiveUpdate() {
			if( !this.LiveUpdate ) return;
			// The fields are cleared first so a second call returns at the guard above.
			var e = this.liveQuery;
			this.liveQuery = null;
			this.LiveUpdate = false;
				e.LogMessageDiscovered -= this.OnLiveLogMessagesDiscovered;
				e.Abort();
			Util.ReleaseRemoteObject( e );
		}
		private void OnLiveLogMessagesDiscovered( object sender, 
			MIPCommon.RPCInterfaces.Processor.LogMessagesDiscoveredEventArgs args ) {
		    lock( (syncRoot) ){
			    this.records.InsertRange( 0, 
				    args.LogMessages.Cast<LogRecord>() );
			    this.records.Sort( LiveLogModel.RecordComparer );
			}
			// UtcTo follows the newest live record, so a later LoadNewerLogs starts after it.
			this.QueryParams.UtcTo = this.records.First().UtcTime;
			this.OnNewLogsDiscovered( args.LogMessages.Count );
		}
		#region IDisposable Members

		public void Dispose() {
			this.StopLiveUpdate();
			if( this.liveQuery != null ) {
				Util.ReleaseRemoteObject( this.liveQuery );
				this.liveQuery = null;
			}
		}

		#endregion
	}

	/// <summary>
	/// Carries the size of one discovered batch, not the total number of records held.
	/// </summary>
	public class NumberLogsDiscoveredEventArgs : EventArgs {
		private int numberLogsDiscovered;
		public NumberLogsDiscoveredEventArgs( int count ) {
			this.NumberLogsDiscovered = count;
		}
		public int NumberLogsDiscovered {
			get { return this.numberLogsDiscovered; }
			private set { this.numberLogsDiscovered = value; }
		}
	}
}
