/*
 * Holds data usage for each SIM of an STU as an NHibernate component. For each SIM it keeps byte
 * counts for the current and previous month and the UTC time its figures were last written. All
 * counters start at zero.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;


namespace MIPCommon.Domain
{
	/// <summary>
	/// Serialized as a component
	/// </summary>
	[Serializable]
	[JsonObject(IsReference = true)]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Component]
	public class STURouterUsage : BaseUIDomainObject
	{
		#region Constructors
		/// <summary>
		/// Both timestamps start at the current UTC time, so a new record never carries
		/// DateTime.MinValue.
		/// </summary>
		public STURouterUsage() : base()
		{
			this.UtcTimeLastWritten_SIM1 = DateTime.UtcNow;
			this.UtcTimeLastWritten_SIM2 = DateTime.UtcNow;
		}
		#endregion

		#region Properties (persistence)
		#region Properties (persistence)
		[Property]
		public virtual long DataCurrentMonthBytes_SIM1 { get; set; }
		[Property]
		public virtual long DataCurrentMonthBytes_SIM2 { get; set; }
		[Property]
		public virtual long DataPreviousMonthBytes_SIM1 { get; set; }
		[Property]
		public virtual long DataPreviousMonthBytes_SIM2 { get; set; }
		[Property]
		public virtual DateTime UtcTimeLastWritten_SIM1 { get; set; }
		[Property]
		public virtual DateTime UtcTimeLastWritten_SIM2 { get; set; }
		#endregion
		#endregion
	}
}
