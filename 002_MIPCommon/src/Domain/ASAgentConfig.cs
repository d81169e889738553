using System;
using MIPCommon.RS232;
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// Summary description for ASAgentConfig.
	/// </summary>
	[Serializable]
	[Class(Table="ASAgentConfig")]
	public class ASAgentConfig : BaseDBObject
	{
		/// <summary>
		/// Each trailing comment names the ASConfigSet field that SetConfig copies this value into.
		/// </summary>
		private string			m_strAgentName;
		private Guid			m_asAgentID;
		private ASConnectionType m_connectionType = ASConnectionType.IP;
			
		private int				m_port = 8052;					// TCPListenPort
		private string			m_strPort = "COM1";				// ComPortName
		private int				m_baudRate = 9600;				// BaudRate
		private Parity			m_parity;						// .Parity
		private int				m_dataBits = 8;					// DataBits
		private StopBits		m_stopBits;						// StopBits
		private Handshake		m_handshake;					// Handshake
		private int				m_xmitTimeoutSec = 5;			// XmitTimeout
		private int				m_scheckTimeoutSec = 60;		// SCheckTimeout

		/// <summary>
		/// Starts as COM1 at 9600 baud with 8 data bits. Parity, StopBits and Handshake start at
		/// their enums' default values, and MIPOfflineHoldoffTimeSec starts at 0.
		/// </summary>
		public ASAgentConfig()
		{
		}

		[Property]
		public virtual Guid ASAgentID
		{
			get{return m_asAgentID;}
			set{m_asAgentID = value;}
		}

		[Property]
		public virtual string ASAgentName
		{
			get{return m_strAgentName;}
			set{m_strAgentName = value;}
		}

		/// <summary>
		/// TCP or RS-232 connection to the Alarm Panel
		/// </summary>
		[Property]
		public virtual ASConnectionType ConnectionType
		{
			get {return m_connectionType;}
			set {m_connectionType = value;}
		}

		/// <summary>
		/// The TCP port the ASAgent listens on.
		/// </summary>
		[Property]
		public virtual int Port
		{
			get {return m_port;}
			set {m_port = value;}
		}

		[Property]
		public virtual string ComPortName 
		{
			get {return m_strPort;}
			set {m_strPort = value;}
		}

		[Property]
		public virtual int BaudRate 
		{
			get {return m_baudRate;}
			set {m_baudRate = value;}
		}

		[Property]
		public virtual Parity Parity 
		{
			get {return m_parity;}
			set {m_parity = value;}
		}
		
		[Property]
		public virtual int DataBits 
		{
			get {return m_dataBits;}
			set {m_dataBits = value;}
		}
		
		[Property]
		public virtual StopBits StopBits 
		{
			get {return m_stopBits;}
			set {m_stopBits = value;}
		}
		
		/// <summary>
		/// Handshake to another unit (or none)
		/// </summary>
		[Property]
		public virtual Handshake Handshake 
		{
			get {return m_handshake;}
			set {m_handshake = value;}
		}
		
		/// <summary>
		/// Number of seconds from command to acknowledge from Alarm Panel before a resend.
		/// </summary>
		[Property]
		public virtual int XmitTimeoutSec 
		{
			get {return m_xmitTimeoutSec;}
			set {m_xmitTimeoutSec = value;}
		}
		
		/// <summary>
		/// S-Check is used to ensure and maintain a connection to the ASAgent.
		/// This is the length of time before another S-Check is sent if one hasn't been sent/received
		/// </summary>
		[Property]
		public virtual int SCheckTimeoutSec 
		{
			get {return m_scheckTimeoutSec;}
			set {m_scheckTimeoutSec = value;}
		}

		[Property]
		public virtual int MIPOfflineHoldoffTimeSec { get;set;}

		/// <summary>
		/// Not mapped; this is a view over ConnectionType. Setting it to false selects Serial, so
		/// the two types are treated as the only choices.
		/// </summary>
		public virtual bool IsIP
		{
			get { return m_connectionType == ASConnectionType.IP; }
			set { m_connectionType=(value==true)?ASConnectionType.IP:ASConnectionType.Serial; }
		}	
		/// <summary>
		/// Mirror of IsIP: setting it to false selects IP.
		/// </summary>
		public virtual bool IsSerial
		{
			get { return m_connectionType == ASConnectionType.Serial; }
			set { m_connectionType=(value==true)?ASConnectionType.Serial:ASConnectionType.IP;}
		}

		/// <summary>
		/// Copies every setting onto the message and overwrites what it held. A new setting reaches
		/// the message only if it is copied here.
		/// </summary>
		public virtual void SetConfig(Comms.ASAgent.ASConfigSet configMsg)
		{
			configMsg.ComPortName = this.ComPortName;
			configMsg.BaudRate = this.BaudRate;
			configMsg.DataBits = this.DataBits;
			configMsg.StopBits = this.StopBits;
			configMsg.Parity = this.Parity;
			configMsg.Handshake = this.Handshake;
			configMsg.SCheckTimeout = this.SCheckTimeoutSec;
			configMsg.XmitTimeout = this.XmitTimeoutSec;
			configMsg.TCPListenPort = this.Port;
			configMsg.ConnectionType = this.ConnectionType;
			configMsg.MIPOfflineHoldoffTimeSec = this.MIPOfflineHoldoffTimeSec;
		}
	}
}
