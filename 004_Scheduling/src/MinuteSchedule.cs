using System;
using System.Text;

namespace Scheduling
{
	public class MinuteSchedule : Schedule
	{
		#region constructors
		public MinuteSchedule()
		{
		}
		#endregion constructors
		#region properties

		public override ScheduleKind Kind
		{
			get { return ScheduleKind.Hourly; }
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
			// Only Times[0] is used, and only its Minutes part.
			if(this.Times.Count == 0)
				return null;

			TimeSpan time = this.Times[0];

			// The comparison is strictly greater, so the current minute rolls to the next hour. At
			// 14:30, minute 45 gives 14:45 and minute 30 gives 15:30.
			if(time.Minutes > basisPoint.Minute) // if the next triggering minute is a minute that occurs in the current hour
			{
				return basisPoint.Date.AddHours(basisPoint.Hour).AddMinutes(time.Minutes);
			}
			else // if the specified minute will happen during the next hour
			{
				return basisPoint.Date.AddHours(basisPoint.Hour).AddHours(1).AddMinutes(time.Minutes);
			}
		}
		#endregion methods
	}
}
