/*
 * Persists one named input of an STU in the STUInput table, with its enabled state and seal-alarm
 * flags. It is linked to its STU through STU_ID, and JSON output leaves that link out.
 */
using System;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;


namespace MIPCommon.Domain
{
	[Serializable]
	[Class(Table = "STUInput")]
	public class STUInput : BaseUIDomainObject
	{
		#region Constructors
		public STUInput() : base()
		{
			
		}
		#endregion

		#region Properties
		[ManyToOne(Column = "STU_ID")]
		[JsonIgnore()]
		public virtual STU STU { get; set; }
		[Property]
		public virtual int InputIndex { get; set; }
		/// <summary>
		/// Unmapped one-based position, so InputIndex 0 gives ListIx 1.
		/// </summary>
		public virtual int ListIx {
			get { return InputIndex + 1; }
		}
		[Property]
		public virtual string Name { get; set; }
		[Property]
		public virtual bool Enabled { get; set; }
		[Property]
		public virtual bool SwapSealAlarm { get; set; }

		[Property]
		    public virtual bool SealAlarmOnly { get; set; }
		

		#endregion
	}
}
