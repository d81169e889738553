/*
 * Holds traffic counters (uploaded data, downloaded data and seconds) for the current period and
 * the previous month, plus three data package specs stored as JSON strings. It is mapped as an
 * NHibernate component, so its columns belong to the owning entity. The constructor calls
 * ResetAll. Reset clears only the current counters, and Cumulate adds another instance's current
 * counters. RollOverToNextMonth copies the current counters into the last-month fields and then
 * zeroes them.
 */
using MIPCommon.JsonSerializeHelper;
using Newtonsoft.Json;
using NHibernate.Mapping.Attributes;
using System;

namespace MIPCommon.Domain
{		

	[ Serializable,Component()]
    public class ModemPassthroughStatistics
    {
        public ModemPassthroughStatistics()
        {
            ResetAll();
        }

        #region IPersistable Members

	    [ Property()]
		public virtual DateTime ResetDate {
            get;set;
        }

		[ Property()]
		public virtual long UpDataCount
		{
            get; set;
        }

		[ Property()]
		public virtual long DownDataCount
		{
            get; set;
        }

		[ Property()]
		public virtual long TotalSeconds
		{
            get; set;
        }

		[ Property()]
		public virtual long LastMonthUpDataCount
		{
            get; set;
        }

		[ Property()]
		public virtual long LastMonthDownDataCount
		{
            get; set;
        }

		[ Property()]
		public virtual long LastMonthTotalSeconds
		{
            get; set;
        }

		[ Property()]
		public virtual string json_CurrentDataPackage
		{
            get; set;
        }
		/// <summary>
		/// Only json_CurrentDataPackage is persisted. Each get deserializes that string and each
		/// set reserializes it, so changes made to a returned object never reach the stored JSON
		/// unless the object is assigned back. A null string is passed to Deserialize as empty.
		/// </summary>
		public virtual DataPackSpec CurrentDataPackage
		{
            get => SerializeHelper.Deserialize<DataPackSpec>(json_CurrentDataPackage ?? "");
            set => json_CurrentDataPackage = SerializeHelper.Serialize(value);
        }

		[ Property()]
		public virtual string json_HighestDataPackage
		{
            get; set;
        }
		public virtual DataPackSpec HighestDataPackage
		{
            get => SerializeHelper.Deserialize<DataPackSpec>(json_HighestDataPackage ?? "");
            set => json_HighestDataPackage = SerializeHelper.Serialize(value);
        }

		[ Property()]
		public virtual string json_LastMonthHighestDataPackage
		{
            get; set;
        }
		public virtual DataPackSpec LastMonthHighestDataPackage
		{
            get => SerializeHelper.Deserialize<DataPackSpec>(json_LastMonthHighestDataPackage ?? "");
            set => json_LastMonthHighestDataPackage = SerializeHelper.Serialize(value);
        }

        public void ResetAll()
        {
            ResetDate = DateTime.UtcNow;
            UpDataCount = 0;
            DownDataCount = 0;
            TotalSeconds = 0;
            LastMonthUpDataCount = 0;
            LastMonthDownDataCount = 0;
            LastMonthTotalSeconds = 0;
            CurrentDataPackage = new DataPackSpec();
            HighestDataPackage = new DataPackSpec();
            LastMonthHighestDataPackage = new DataPackSpec();
        }

        /// <summary>
        /// Unlike ResetAll, this leaves the last-month counters and all three data packages
        /// untouched.
        /// </summary>
        public void Reset()
        {
            ResetDate = DateTime.UtcNow;
            UpDataCount = 0;
            DownDataCount = 0;
            TotalSeconds = 0;
        }

        /// <summary>
        /// Adds only the three current counters of stat. ResetDate and the packages of both
        /// instances are left unchanged.
        /// </summary>
        public void Cumulate(ModemPassthroughStatistics stat)
        {
            UpDataCount += stat.UpDataCount;
            DownDataCount += stat.DownDataCount;
            TotalSeconds += stat.TotalSeconds;
        }

        /// <summary>
        /// Shifts one month. With UpDataCount 500 and DownDataCount 200, LastMonthUpDataCount
        /// becomes 500, LastMonthDownDataCount becomes 200 and both current counts become 0. The
        /// old HighestDataPackage becomes LastMonthHighestDataPackage, and CurrentDataPackage
        /// starts the new HighestDataPackage.
        /// </summary>
        public void RollOverToNextMonth()
        {
            ResetDate = DateTime.UtcNow;
            LastMonthUpDataCount = UpDataCount;
            LastMonthDownDataCount = DownDataCount;
            LastMonthTotalSeconds = TotalSeconds;
            UpDataCount = 0;
            DownDataCount = 0;
            TotalSeconds = 0;
            LastMonthHighestDataPackage = HighestDataPackage;
            HighestDataPackage = CurrentDataPackage;
        }

        #endregion
    }
}
