using System;
using NHibernate.Mapping.Attributes;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.Domain
{
    /// <summary>
    /// Maps a connection path to an RX task ID and an RL offset, stored as one row in
    /// PathRLMapEntry.
    /// </summary>
    [Serializable]
    [Class(Table = "PathRLMapEntry")]
    public class PathRLMap : BaseUIDomainObject
    {
        private int m_rxTaskID;
        private int m_nRLOffset;
        /// <summary>
        /// A new entry starts on the Ethernet path until it is set otherwise.
        /// </summary>
        private IPFastMessage.Path m_path = IPFastMessage.Path.TenBaseT;
        
		/// <summary>
		/// Gets or sets the RX task id (UI Representation)
		/// </summary>
		public virtual string RxTaskIDString
		{
			get
			{
				// A negative ID means none has been assigned yet, so the UI shows a placeholder
				// instead of the number.
				if (m_rxTaskID >= 0)
				{
					return m_rxTaskID.ToString();
				}
				return "Will Be Assigned";
			}

			set
			{
				// Text that is not a number, including the placeholder itself, stores -1, the
				// unassigned marker.
				if (!int.TryParse(value, out m_rxTaskID))
				{
					m_rxTaskID = -1;
				}
			}
		}

		/// <summary>
		/// Gets or sets the RX task id
		/// </summary>
		[Property]
		public virtual int RxTaskID
		{
			get { return m_rxTaskID; }
			set { m_rxTaskID = value; }
		}

		/// <summary>
		/// Gets or sets the IPFast path
		/// </summary>
		[Property]
        public virtual IPFastMessage.Path Path
        {
            get { return m_path; }
            set { m_path = value; }
        }

        [Property]
        public virtual int RLOffset
        {
            get { return m_nRLOffset; }
            set { m_nRLOffset = value; }
        }
    }
}
