/*
 * A schedule that never fires: it saves and restores no state, NextOccurrence returns null for any
 * time, and Mutate returns this same instance.
 */
using System;
using System.Text;

namespace Scheduling
{
	public class NeverSchedule : Schedule
	{
		#region constructors
		public NeverSchedule()
		{
		}
		#endregion constructors
		#region properties

		public override ScheduleKind Kind
		{
			get { return ScheduleKind.Never; }
		}
		#endregion properties
		#region methods

		protected override void AppendState(StringBuilder extraParams)
		{
		}

		protected override void RestoreState(string actionParameters)
		{
		}

		public override DateTime? NextOccurrence(DateTime basisPoint)
		{
			// A null result makes ScheduleTimer leave its handle unscheduled or cancel it.
			return null;
		}

		public override Schedule Mutate()
		{
			return this;
		}
		#endregion methods
	}
}
