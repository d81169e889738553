/*
 * Persists the chosen dial-up ISP together with the user name and password for it, as plain
 * get/set properties mapped to the STUDialupISPConfiguration table. The constructor sets nothing,
 * so both strings start as null.
 */
using System;
using Newtonsoft.Json;


using NHibernate.Mapping.Attributes;
using IXLAVO.SkyCommand.DTO;


namespace MIPCommon.Domain
{
	[Serializable]
	[Class(Table = "STUDialupISPConfiguration")]
	public class STUDialupConfiguration : BaseUIDomainObject
	{
		#region Properties
		DBDialupISP m_dialupISP;
		string m_strUserName;
		string m_strPassword;
		#endregion

		#region Constructors
		public STUDialupConfiguration() : base()
		{
		}
		#endregion

		[Property]
		public virtual DBDialupISP DialupISP
		{
			set	{ m_dialupISP = value; }
			get	{ return m_dialupISP; }
		}
		[Property]
		public virtual string UserName
		{
			set	{ m_strUserName = value; }
			get	{ return m_strUserName; }
		}
		[Property]
		public virtual string Password
		{
			set	{ m_strPassword = value; }
			get { return m_strPassword; }
		}
	}
}
