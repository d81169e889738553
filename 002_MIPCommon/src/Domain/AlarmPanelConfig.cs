/*
 * Models the alarm panel settings for one STU, persisted together with its zones and users as
 * child rows. Construction pre-populates 31 users and 10 zones with default names. AutoArmTime
 * snaps any assigned time to a quarter hour on today's date. BindZones and BindUsers wrap
 * whichever lists are current for data binding.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// Summary description for clsAlarmPanelConfig.
	/// </summary>
	[Serializable]
	[Class]
	public class AlarmPanelConfig : BaseDBObject
	{
		private STU										m_stu;
		private Guid									m_stuID;
		private int										m_nEntryDelay;
		private int										m_nExitDelay;
		private int										m_nSirenTime;
		private int										m_nPulseCount;
		private int										m_nPulseCountResetTimer;
		private bool									m_bSendOpenClose;
		private bool									m_bEnableRemoteArm;
		private bool									m_bEnableCabinetTamper;
		private bool									m_bEnableKeyswitchTamper;
		private IList<AlarmPanelZone>					m_zones = new List<AlarmPanelZone>();
		private IList<AlarmPanelUser>					m_users = new List<AlarmPanelUser>();
		private bool									m_bEnableAutoArm;
		private DateTime								m_dtAutoArmTime;
		private bool									m_bMonitorKeypadPanicTrigger;
		private bool									m_bMonitorCommsInputKeypad1;
		private bool									m_bMonitorCommsInputKeypad2;

		/// <summary>
		/// Users 1 to 32 are created except number 3, which leaves 31 entries numbered 1, 2 and 4
		/// to 32; zones 1 to 10 follow. Each gets a name such as "User 4" or "Zone 7" and is
		/// otherwise left at default values, disabled.
		/// </summary>
		public AlarmPanelConfig()
		{
			// add in user
			foreach	(int userNum in Enumerable.Range(1, 32))
			{
				// leave user 3 unused
				if (userNum == 3)
					continue;

				m_users.Add(new AlarmPanelUser(userNum, string.Format("User {0}", userNum)));
			}
			// add in zones
			foreach	(int zoneNum in Enumerable.Range(1, 10))
				m_zones.Add(new AlarmPanelZone(zoneNum, string.Format("Zone {0}", zoneNum)));
		}

		[Property(Column="Stu_ID")]
		public virtual Guid STUID
		{
			get{return m_stuID;}
			set{m_stuID = value;}
		}

		[Property]
		public virtual int EntryDelay
		{
			get{return m_nEntryDelay;}
			set{m_nEntryDelay = value;}
		}

		[Property]
		public virtual int ExitDelay
		{
			get{return m_nExitDelay;}
			set{m_nExitDelay = value;}
		}

		[Property]
		public virtual int SirenTime
		{
			get{return m_nSirenTime;}
			set{m_nSirenTime = value;}
		}

		[Property]
		public virtual int PulseCount
		{
			get{return m_nPulseCount;}
			set{m_nPulseCount = value;}
		}

		[Property]
		public virtual int PulseCountResetTimer
		{
			get{return m_nPulseCountResetTimer;}
			set{m_nPulseCountResetTimer = value;}
		}
        
		[Property]
		public virtual bool SendOpenClose
		{
			get{return m_bSendOpenClose;}
			set{m_bSendOpenClose = value;}
		}

		[Property]
		public virtual bool EnableRemoteArm
		{
			get{return m_bEnableRemoteArm;}
			set{m_bEnableRemoteArm = value;}
		}
        
		[Property]
		public virtual bool EnableCabinetTamper
		{
			get{return m_bEnableCabinetTamper;}
			set{m_bEnableCabinetTamper = value;}
		}

		[Property]
		public virtual bool EnableKeyswitchTamper
		{
			get{return m_bEnableKeyswitchTamper;}
			set{m_bEnableKeyswitchTamper = value;}
		}

		/// <summary>
		/// Loaded eagerly and ordered by ZoneNumber. With all-delete-orphan, saving or deleting the
		/// config cascades to its zones, and a zone removed from the list is deleted. The setter
		/// swaps the list reference, so BindZones wrappers made earlier keep pointing at the old
		/// list.
		/// </summary>
		[Bag(0, OrderBy="ZoneNumber", Lazy=false, Inverse=false, Cascade="all-delete-orphan")]
		[Key(1, Column="AlarmPanelConfig_ID")]
		[OneToMany(2, ClassType = typeof(AlarmPanelZone))]
		public virtual IList<AlarmPanelZone> Zones
		{
			get{return m_zones;}
			set
			{
				m_zones = value;
			}
		}

		/// <summary>
		/// Same mapping as Zones, ordered by UserNumber and sharing the AlarmPanelConfig_ID key
		/// column.
		/// </summary>
		[Bag(0, OrderBy="UserNumber", Lazy=false, Inverse=false, Cascade="all-delete-orphan")]
		[Key(1, Column="AlarmPanelConfig_ID")]
		[OneToMany(2, ClassType = typeof(AlarmPanelUser))]
		public virtual IList<AlarmPanelUser> Users
		{
			get{return m_users;}
			set
			{
				m_users = value;
			}
		}
        
		#region Premier v2.72

		[Property]
		[Description("Enable Auto-Arm feature for a Premier STU (v2.72+)")]
		[DisplayName("Enable Auto-Arm")]
		public virtual bool EnableAutoArm
		{
			get{return m_bEnableAutoArm;}
			set{m_bEnableAutoArm = value;}
		}

		[Property]
		[Description("Auto-Arm on the time specified")]
		[DisplayName("Auto-Arm Time")]
		public virtual DateTime AutoArmTime
		{
			// Rounds the minute to the nearest quarter hour and rebases the time onto today's
			// date, keeping the seconds. For example, 10:07 gives 7/15=0.47, which rounds to 0, so
			// 10:00; 10:08 gives 0.53, rounds to 1, so 10:15; 10:53 gives 3.53, rounds to 4, so 60
			// minutes and 11:00. No whole minute lands on a .5 tie. A time of 23:53 rolls over
			// into tomorrow.
			set 
			{
				// the alarm panel accepts 15 minute interval only
				double minute = value.Minute;
				minute = Math.Round(minute / 15) * 15;
				this.m_dtAutoArmTime = DateTime.Today.Date.Add(value.TimeOfDay).AddMinutes(-value.Minute).AddMinutes(minute);
			}
			get
			{
				return m_dtAutoArmTime;
			}
		}

		[Property]
		[DisplayName("Monitoring Panic Input")]
		[Description("'Panic' can be triggered from the keypad")]
		public virtual bool MonitorKeypadPanicTrigger
		{
			get{return m_bMonitorKeypadPanicTrigger;}
			set{m_bMonitorKeypadPanicTrigger = value;}
		}

		[Property]
		[Description("Keypad comms input for Keypad 1")]
		[DisplayName("Monitor Keypad 1 Comms Input")]
		public virtual bool MonitorCommsInputKeypad1
		{
			get{return m_bMonitorCommsInputKeypad1;}
			set{m_bMonitorCommsInputKeypad1 = value;}
		}

		[Property]
		[Description("Keypad comms input for Keypad 2")]
		[DisplayName("Monitor Keypad 2 Comms Input")]
		public virtual bool MonitorCommsInputKeypad2
		{
			get{return m_bMonitorCommsInputKeypad2;}
			set{m_bMonitorCommsInputKeypad2 = value;}
		}
        
		/// <summary>
		/// Returns a fresh BindingList over the live m_zones list on each call, so edits made
		/// through it change Zones directly; change events reach only the listeners of that
		/// particular wrapper.
		/// </summary>
		public virtual BindingList<AlarmPanelZone> BindZones
		{
			get
			{
				return new BindingList<AlarmPanelZone>(m_zones);
			}
		}

		/// <summary>
		/// Same as BindZones, over the users list.
		/// </summary>
		public virtual BindingList<AlarmPanelUser> BindUsers
		{
			get
			{
				return new BindingList<AlarmPanelUser>(m_users);
			}
		}

		#endregion Premier v2.72
	}
}
