using System;
using NHibernate.Mapping.Attributes;
using Newtonsoft.Json;
using MIPCommon;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.Domain
{
    /// <summary>
    /// Polling settings for one IPFast path within a plan. JSON reference handling keeps the back
    /// link to Plan from being serialised as a loop.
    /// </summary>
    [Serializable]
    [JsonObject (IsReference=true)]
    [Class(Table = "PathPollingProfile")]
    public class PathPollingProfile : BaseUIDomainObject
    {
        private IPFastMessage.Path m_ipFastPath;
        private Plan m_pollingPlan;
        private bool m_bPathRequired;
        private bool m_bPathAvailible;
        private int m_nPollRate;
        private int m_nPathAlarmTime;
        private int m_nAckTime;
        private int m_nInfoPoll;
        private int m_nAckCount;
        private int m_nMaxRetry;

        /// <summary>
        /// Gets or sets whether the particular IpFast path is currently available
        /// </summary>
        [Property]
        public virtual bool PathAvailible
        {
            get { return m_bPathAvailible; }
            set { m_bPathAvailible = value; }
        }

        /// <summary>
        /// Gets or sets whether a particular path is required to be active to
        /// fire notifications.
        /// </summary>
        [Property]
        public virtual bool PathRequired
        {
            get { return m_bPathRequired; }
            set { m_bPathRequired = value; }
        }

        /// <summary>
        /// Gets or sets IpFast path
        /// </summary>
        [Property]
        public virtual IPFastMessage.Path IpFastPath
        {
            get { return m_ipFastPath; }
            set { m_ipFastPath = value; }
        }

        /// <summary>
        /// Gets the path name
        /// </summary>
        public virtual string PathName
        {
            // Derived from IpFastPath and not mapped, so it is never stored and always follows the
            // current path.
            get { return GetPathName(m_ipFastPath); }
        }

        /// <summary>
        /// Gets the path initial
        /// </summary>
        public virtual string PathInitial
        {
            get { return GetPathInitial(m_ipFastPath); }
        }

        #region Static Methods

        /// <summary>
        /// Retrieves a string representing the ipfast path
        /// </summary>
        /// <param name="ipFastPath">The path to retrieve a string for</param>
        /// <returns>The string representing the given ipFastPath</returns>
        public static string GetPathInitial(IPFastMessage.Path ipFastPath)
        {
			switch (ipFastPath)
			{
				case IPFastMessage.Path.TenBaseT: return Resources.PathInitial_TenBaseT;
				case IPFastMessage.Path.GPRS: return Resources.PathInitial_GPRS1;
				case IPFastMessage.Path.GPRS_2: return Resources.PathInitial_GPRS2;
				case IPFastMessage.Path.SKY_TUNNEL: return Resources.PathInitial_SkyTunnel;
				case IPFastMessage.Path.SMS: return Resources.PathInitial_SMS;
				case IPFastMessage.Path.WIFI: return Resources.PathInitial_Wifi;
				case IPFastMessage.Path.InvalidPath: return Resources.PathInitial_Invalid;
				// Unknown paths still get a readable label by formatting the enum name into the
				// default template, so this never returns null for an unlisted value.
				default: return string.Format(Resources.Default_PathName_Template, ipFastPath.ToString());
			}
		}

        /// <summary>
        /// Retrieves a string representing the ipfast path
        /// </summary>
        /// <param name="ipFastPath">The path to retrieve a string for</param>
        /// <returns>The string representing the given ipFastPath</returns>
        public static string GetPathName(IPFastMessage.Path ipFastPath)
        {
			switch (ipFastPath)
			{
				case IPFastMessage.Path.TenBaseT: return Resources.PathName_TenBaseT;
				case IPFastMessage.Path.GPRS: return Resources.PathName_GPRS1;
				case IPFastMessage.Path.GPRS_2: return Resources.PathName_GPRS2;
				case IPFastMessage.Path.SKY_TUNNEL: return Resources.PathName_SkyTunnel;
				// SMS and InvalidPath reuse the initial resources here, so their full names match
				// their initials.
				case IPFastMessage.Path.SMS: return Resources.PathInitial_SMS;
				case IPFastMessage.Path.WIFI: return Resources.PathName_Wifi;
				case IPFastMessage.Path.InvalidPath: return Resources.PathInitial_Invalid;
				default: return string.Format(Resources.Default_PathName_Template, ipFastPath.ToString());
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Basic constructor
		/// </summary>
		public PathPollingProfile() { }

		/// <summary>
		/// Simple constructor which fills in default values for time-based properties
		/// derived from the supplied parameters
		/// </summary>
		/// <param name="ipFastPath"></param>
		/// <param name="nPollRate"></param>
		public PathPollingProfile(IPFastMessage.Path ipFastPath, int nPollRate)
		{
			// Only the poll rate is given; the other timings are filled with fixed defaults. The
			// alarm time is twice the poll rate, so a rate of 90 gives an alarm time of 180.
			m_ipFastPath = ipFastPath;
			m_nPollRate = nPollRate;
			m_nPathAlarmTime = m_nPollRate * 2;
			m_nAckTime = 5;
			m_nInfoPoll = 5;
			m_nAckCount = 3;
			m_nMaxRetry = 3;
		}

		#endregion

		/// <summary>
		/// Gets or sets the Plan
		/// </summary>
		[ManyToOne(Column = "Plan_ID")]
		public virtual Plan Plan
		{
			get { return m_pollingPlan; }
			set { m_pollingPlan = value; }
		}

		/// <summary>
		/// Gets or sets the path poll rate
		/// </summary>
		[Property]
		public virtual int PollRate
		{
			get { return m_nPollRate; }
			set { m_nPollRate = value; }
		}

		/// <summary>
		/// Gets or sets the path alarm time
		/// </summary>
		[Property]
		public virtual int PathAlarmTime
		{
			get { return m_nPathAlarmTime; }
			set { m_nPathAlarmTime = value; }
		}

		/// <summary>
		/// Gets or sets the ACK time
		/// </summary>
		[Property]
		public virtual int AckTime
		{
			get { return m_nAckTime; }
			set { m_nAckTime = value; }
		}

		/// <summary>
		/// Gets or sets the info poll time
		/// </summary>
		[Property]
		public virtual int InfoPoll
		{
			get { return m_nInfoPoll; }
			set { m_nInfoPoll = value; }
		}

		/// <summary>
		/// Gets or sets the ACK count
		/// </summary>
		[Property]
		public virtual int AckCount
		{
			get { return m_nAckCount; }
			set { m_nAckCount = value; }
		}

		/// <summary>
		/// Gets or sets the maximum retry count 
		/// </summary>
		[Property]
		public virtual int MaxRetry
		{
			get { return m_nMaxRetry; }
			set { m_nMaxRetry = value; }
		}
	}
}
