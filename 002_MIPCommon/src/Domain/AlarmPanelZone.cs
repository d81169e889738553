/*
 * A persisted input zone of an alarm panel, holding its number, description, type, arming options
 * and the silent and isolate flags.
 */
using System;
using MIPCommon.ExtensionMethods;
using System.ComponentModel;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// Summary description for clsAlarmPanelZone.
	/// </summary>
	[Serializable]
	[Class]
	public class AlarmPanelZone : BaseDBObject
	{
		private int								m_nZoneNumber;
		private bool							m_bEnabled;
		private string							m_strDescription;
		private AlarmPanelZoneType 				m_zoneType;
		private AlarmPanelZoneArmOptions		m_armOptions;
		private bool 							m_bSilent;
		private bool 							m_bAllowIsolate;

		public AlarmPanelZone()
		{
		}
		
		/// <summary>
		/// Sets the number and description; the zone starts disabled, not silent and not
		/// isolatable, with both enums at their zero value.
		/// </summary>
		public AlarmPanelZone(int zoneNumber, string zoneName)
		{
			m_nZoneNumber = zoneNumber;
			m_strDescription = zoneName;
		}
		
		[Property]
		public virtual int ZoneNumber
		{
			get{return m_nZoneNumber;}
			set{m_nZoneNumber = value;}
		}

		[Property]
		public virtual bool Enabled
		{
			get{return m_bEnabled;}
			set{m_bEnabled = value;}
		}

		[Property]
		public virtual string Description
		{
			get{return m_strDescription;}
			set{m_strDescription = value;}
		}

		/// <summary>
		/// The TypeConverter attribute makes components that go through TypeDescriptor, such as a
		/// property grid, convert this value with EnumTypeConverter rather than the default enum
		/// converter.
		/// </summary>
		[Property]
		[TypeConverter(typeof(EnumTypeConverter))]
		public virtual AlarmPanelZoneType ZoneType
		{
			get{return m_zoneType;}
			set{m_zoneType = value;}
		}

		/// <summary>
		/// Converted the same way as ZoneType.
		/// </summary>
		[Property]
		[TypeConverter(typeof(EnumTypeConverter))]
		public virtual AlarmPanelZoneArmOptions ArmOptions
		{
			get{return m_armOptions;}
			set{m_armOptions = value;}
		}

		[Property]
		public virtual bool Silent
		{
			get{return m_bSilent;}
			set{m_bSilent = value;}
		}

		[Property]
		public virtual bool AllowIsolate
		{
			get{return m_bAllowIsolate;}
			set{m_bAllowIsolate = value;}
		}
	}
}
