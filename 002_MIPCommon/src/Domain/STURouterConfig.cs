/*
 * Holds router settings for an STU as an NHibernate component, so its columns live in the owning
 * entity's table. It covers the DHCP range, addressing, enabling of each SIM, APN overrides,
 * running-time limits and a total data limit. The ExpandableObjectConverter lets a property grid
 * expand it. The inherited ID members and the raw byte limit are hidden there.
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
	[Component]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class STURouterConfig : BaseUIDomainObject
	{
		#region Constructors
		public STURouterConfig() : base()
		{
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Hide unwanted BaseUIDomainObject properties
		/// </summary>
		[Browsable(false)]
		public override object oID
		{
			get { return base.oID; }
			set { base.oID = value; }
		}
		/// <summary>
		/// Hide unwanted BaseUIDomainObject properties
		/// </summary>
		[Browsable(false)]
		public override object This
		{
			get { return base.This; }
		}
		#endregion

		#region Properties (persistence)
		#region Properties (persistence)
		/// <summary>
		/// Mapped to the RouterEnabled column rather than a column named after the property.
		/// </summary>
		[Property( Column="RouterEnabled")]
		public virtual bool Enabled { get; set; }
		[Property]
		public virtual bool EnableFlexiRouting { get; set; }
		[Property]
		public virtual bool DHCP_Enabled { get; set; }
		[Property]
		public virtual string DHCP_StartIPAddress { get; set; }
		[Property]
		public virtual string DHCP_EndIPAddress { get; set; }
		[Property]
		public virtual string SubnetMask { get; set; }
		[Property]
		public virtual string IPAddress { get; set; }
		[Property]
		public virtual string Gateway { get; set; }
		[Property]
		public virtual bool Enable_SIM1 { get; set; }
		[Property]
		public virtual bool Enable_SIM2 { get; set; }
		[Browsable(false )]
		[Property]
		public virtual long DataLimit_Total { get; set; }

		/// <summary>
		/// Not mapped; converts the stored byte count to whole megabytes and back. Reading
		/// 1,572,864 bytes gives 1, since integer division drops the half. Writing 2048 stores
		/// 2,147,483,648 bytes, and the long literals keep that product from overflowing int.
		/// </summary>
		public int DataLimitMB_Total
		{
			get => (int) (DataLimit_Total / 1024 / 1024);
			set
			{
				DataLimit_Total = value * 1024L * 1024L;
			}
		}

		[Property]
		public virtual bool CustomizeAPN_SIM1 { get; set; }
		[Property]
		public virtual bool CustomizeAPN_SIM2 { get; set; }
		[Property]
		public virtual string APN_SIM1 { get; set; }
		[Property]
		public virtual string APNUser_SIM1 { get; set; }
		[Property]
		public virtual string APNPass_SIM1 { get; set; }
		[Property]
		public virtual string APN_SIM2 { get; set; }
		[Property]
		public virtual string APNUser_SIM2 { get; set; }
		[Property]
		public virtual string APNPass_SIM2 { get; set; }
		[Property]
		public virtual int MaxRunningTime_Sim1 { get; set; }
		[Property]
		public virtual int MaxRunningTime_Sim2 { get; set; }
		#endregion
		#endregion
	}
}
