using System;
using System.Collections.Generic;
using MIPCommon;
using MIPCommon.STUMessages.IPFast;
using MIPCommon.Binding;

namespace MIPCommon.Domain
{
	/// <summary>
	/// PollingProfile
	/// </summary>
	[Serializable]
	public class PollingProfile
	{
        /// <summary>
        /// List of paths supported
        /// </summary>
        [CloneByValue()]
        private IList<PathPollingProfile> m_paths = new List<PathPollingProfile>();

        #region Constructors

        /// <summary>
        /// Every new profile starts with the five paths other than SMS, each polling at 90 with
        /// derived defaults.
        /// </summary>
        public PollingProfile() { Init(); }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the collection of Paths
        /// </summary>
        public IList<PathPollingProfile> Paths
        {
            get { return m_paths; }
            set { m_paths = value; }
        }


		#endregion

		/// <summary>
		/// Retrieves the path with the shortest polling time for use in UI concepts
		/// </summary>
		/// <returns>The path with the fastest poll rate</returns>
		public PathPollingProfile GetPathWithShortestPollTime()
        {
            // Only available paths are considered, so this returns null when none are available.
            // On a tie the earliest path in the list wins.
            PathPollingProfile profileReturn = null;

            for (int i = 0; i < m_paths.Count; i++)
            {
                if (m_paths[i].PathAvailible)
                {
                    if ((null == profileReturn)
                            || m_paths[i].PollRate < profileReturn.PollRate)
                    {
                        profileReturn = m_paths[i];
                    }
                }
            }

            return profileReturn;
        }

		/// <summary>
		/// Retrieves path with the longest timeout for use in UI concepts
		/// </summary>
		/// <returns>The path with the longest timeout</returns>
		public PathPollingProfile GetPathWithLongestTimeout()
        {
            // As with the shortest poll time, this looks only at available paths, returns null
            // when none are available, and keeps the first path on a tie.
            PathPollingProfile profileReturn = null;

            for (int i = 0; i < m_paths.Count; i++)
            {
                if (m_paths[i].PathAvailible)
                {
                    if ((null == profileReturn)
                            || m_paths[i].PathAlarmTime > profileReturn.PathAlarmTime)
                    {
                        profileReturn = m_paths[i];
                    }
                }
            }

            return profileReturn;
        }

		/// <summary>
		/// Calculates if multiple polling rates are being used
		/// </summary>
		/// <returns>Whether multiple polling rates are being used</returns>
		public bool HasMultiplePollingRates()
        {
            int? pollRate = null;

			foreach (PathPollingProfile path in Paths)
			{
				if (path.PathAvailible)
				{
					// Unavailable paths are skipped, so a path that is off does not count toward
					// the result.
					if (null == pollRate)
					{
						pollRate = path.PollRate;
					}
					else if (pollRate != path.PollRate)
					{
						return true;
					}
				}
			}

			return false;
        }

		/// <summary>
		/// Gets a specific path polling profile from the array of paths
		/// </summary>
		/// <param name="ipfastPath">The path to retrieve</param>
		/// <returns>The retrieved path or null if the path was not found</returns>
		public PathPollingProfile GetPathProfile(IPFastMessage.Path ipfastPath)
        {
            // Returns the first match, so if a path appears twice the later entry is never
            // returned.
            foreach (PathPollingProfile path in Paths)
            {
                if (path.IpFastPath == ipfastPath)
                {
                    return path;
                }
            }

            return null;
        }

		/// <summary>
		/// Checks whether the given path is available
		/// </summary>
		/// <param name="path">The path to check for availability</param>
		/// <returns>Whether the path is available or not</returns>
		public bool IsPathAvailible(IPFastMessage.Path path)
        {
            // True if any entry for the path is available, so a duplicate entry that is available
            // wins over one that is not.
            foreach (PathPollingProfile PathItem in Paths)
            {
                if (PathItem.IpFastPath == path)
                {
                    if (PathItem.PathAvailible)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #region Private Methods

        /// <summary>
        /// Inits a new Polling Profile
        /// </summary>
        private void Init()
        {
            //Init PathTypes
            Paths.Add(new PathPollingProfile(IPFastMessage.Path.TenBaseT, 90));
            Paths.Add(new PathPollingProfile(IPFastMessage.Path.GPRS, 90));
            Paths.Add(new PathPollingProfile(IPFastMessage.Path.GPRS_2, 90));
            Paths.Add(new PathPollingProfile(IPFastMessage.Path.SKY_TUNNEL, 90));
            Paths.Add(new PathPollingProfile(IPFastMessage.Path.WIFI, 90));
        }

        #endregion
    }
}
