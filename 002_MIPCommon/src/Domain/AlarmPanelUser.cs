/*
 * A persisted user slot of an alarm panel: its number, display name, PIN text and whether it is
 * enabled.
 */
using System;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// Summary description for clsAlarmPanelUser.
	/// </summary>
	[Serializable]
	[Class]
	public class AlarmPanelUser : BaseDBObject
	{
		private	bool				m_bEnabled;
		private int					m_nUserNumber;
		private string				m_strUserName;
		private string				m_strPinNo;

		/// <summary>
		/// Leaves the number 0 and the name null; every value comes from the setters.
		/// </summary>
		public AlarmPanelUser()
		{
		}

		/// <summary>
		/// Sets only the number and name; Enabled stays false and Pin stays null until assigned.
		/// </summary>
		public AlarmPanelUser(int userNumber, string userName)
		{
			m_nUserNumber = userNumber;
			m_strUserName = userName;
		}

		[Property]
		public virtual bool Enabled
		{
			get{return m_bEnabled;}
			set{m_bEnabled = value;}
		}

		[Property]
		public virtual int UserNumber
		{
			get{return m_nUserNumber;}
			set{m_nUserNumber = value;}
		}

		[Property]
		public virtual string UserName
		{
			get{return m_strUserName;}
			set{m_strUserName = value;}
		}

		[Property]
		public virtual string Pin
		{
			get{return m_strPinNo;}
			set{m_strPinNo = value;}
		}
	}
}
