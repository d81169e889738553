using System;
using System.Collections;
using System.Text;

namespace Scheduling
{
	/// <summary>
	/// Represents a schedule which runs on given days of the month at given times. A bit array
	/// is used to track which days are supposed to execute the action. valid day indices are 0-30, so that
	/// day 1 is at index location 0.
	/// </summary>
	public class DayOfMonthSchedule : Schedule
	{
		#region fields
		/// <summary>
		/// Bit i stands for day i + 1, so day 1 is bit 0 and day 31 is bit 30.
		/// </summary>
		private BitArray validDays = new BitArray(31);
		#endregion fields

		#region constructors
		public DayOfMonthSchedule()
		{
		}
		#endregion constructors
		#region properties

		public override ScheduleKind Kind
		{
			get { return ScheduleKind.Monthly; }
		}
		#endregion properties

		#region methods

		protected override void RestoreState(string actionParameters)
		{
			// Expects 1-based days separated by commas, such as "1,15". A non-number makes
			// Int32.Parse throw FormatException, and a day outside 1-31 throws
			// ArgumentOutOfRangeException.
			string[] strDays = actionParameters.Split(new char[]{','});

			foreach(string strDay in strDays)
			{
				int dayOfMonth = Int32.Parse(strDay);
				this.validDays[dayOfMonth - 1] = true; // associate it with a 0-based month index
			}
		}

		protected override void AppendState(StringBuilder extraParams)
		{
			bool isFirst = true;
			for(int i = 0; i < this.validDays.Length; i++)
			{
				if(this.validDays[i])
				{
					if(!isFirst)
						extraParams.Append(',');

					isFirst = false;
					// Writes days in ascending order in the same comma format that RestoreState
					// reads.
					extraParams.Append(i + 1); // convert from the 0-based index to the day of the month
				}
			}
		}

		public override DateTime? NextOccurrence(DateTime basisPoint)
		{
			int currentMonthDay = basisPoint.Day;
			int currentMaxMonthDay = DateTime.DaysInMonth(basisPoint.Year, basisPoint.Month);

			// the following should result in an efficient search of all valid day indices starting with today's neighborhood moving outward:
			// 10,11,12,13,14,15,16,17,18,19,...30,0,1,2,3,4,5,6,7,8...9

			// special case if today is a valid day: if there's just a time for today later than the present time, pick today
			if(this.validDays[currentMonthDay - 1])
			{
				TimeSpan? actionTime = this.FindNextTime(basisPoint.TimeOfDay);
				if(actionTime != null)
				{
					return basisPoint.Date + actionTime.Value;
				}
			}

			// hm, no such luck; let's move to sometime later in the month
			for(int i = 1; i <= 366; i++)
			{
				// Walks forward through real calendar dates, so a day missing from a shorter month
				// is found in a later month. Example: on Jan 30 with only day 1 set, i = 2 gives
				// Feb 1.
				DateTime actionTime = basisPoint.AddDays(i);

				if(this.validDays[actionTime.Day - 1])
				{
					return actionTime.Date + this.GetFirstTime();
				}
			} // for

			// Reached only when no day is set.
			return null;
		}

		public override Schedule Mutate()
		{
			DayOfMonthSchedule result = (DayOfMonthSchedule)base.Mutate();

			// After this loop exactly one day remains set, picked at random.
			int invalidIndex = Schedule.random.Next(result.validDays.Length);

			for(int i = 0; i < result.validDays.Length; i++)
				result.validDays[i] = (i == invalidIndex);

			return result;
		}
		#endregion methods
	}
}
