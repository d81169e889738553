using System;
using System.Collections.Generic;
using System.ComponentModel;
using NHibernate.Mapping.Attributes;
using Newtonsoft.Json;
using MIPCommon.Binding;
using MIPCommon.STUMessages.IPFast;

namespace MIPCommon.Domain
{
    /// <summary>
    /// STU Plan
    /// </summary>
    [Serializable]
    [JsonObject (IsReference=true)]
    [Class(Table = "STUPlan")]
    public class Plan : BaseUIDomainObject
    {
        /// <summary>
        /// Service plan stored in STUPlan. Its path profiles are held inside the PollingProfile and
        /// exposed through PathProfiles for mapping.
        /// </summary>
        private string m_strPlanName;
        private string m_strBillingCode;
        private decimal m_nMonthlyCost = 0;
        private string m_strComment = "";
        private NetworkProfile m_networkProfile;
        private bool m_bEnableGSM;
        private bool m_bSimultaneousGPRSEthernet;
        private bool m_bEnableUploadDownload;
        /// <summary>
        /// Marked to be copied by value, so a cloned plan gets its own path list and settings and
        /// does not share them with the source.
        /// </summary>
        [CloneByValue()]
        private PollingProfile m_pollingProfile = new PollingProfile();
        [CloneByValue()]
        private IList<STUSetting> m_stuSettings = new List<STUSetting>();

        public Plan()
        {
            EnableUploadDownload = true;
            // New plans start with upload and download enabled and a limit of 2097152 bytes, which
            // is 2 MiB.
            UploadDownloadDataBytesLimit = 2097152;
        }

        /// <summary>
        /// Gets or Sets PlanName
        /// </summary>
        [Property]
        public virtual string PlanName
        {
            get { return m_strPlanName; }
            set { m_strPlanName = value; }
        }


        /// <summary>
        /// Gets or Sets BillingCode
        /// </summary>
        [Property]
        public virtual string BillingCode
        {
            get { return m_strBillingCode; }
            set { m_strBillingCode = value; }
        }


        /// <summary>
        /// Gets or Sets The Monthly cost of this plan
        /// </summary>
        [Property]
        public virtual decimal MonthlyCost
        {
            get { return m_nMonthlyCost; }
            set { m_nMonthlyCost = value; }
        }

        /// <summary>
        /// Gets/Sets Comment
        /// </summary>
        [Property]
        public virtual string Comment
        {
            get { return m_strComment; }
            set { m_strComment = value; }
        }

        /// <summary>
        /// Gets or Sets enable GSM value
        /// </summary>
        [Property]
        public virtual bool EnableGSM
        {
            get { return m_bEnableGSM; }
            set { m_bEnableGSM = value; }
        }

        /// <summary>
        /// Gets or Sets whether or not the STU rate can ping Ethernet and GPRS ports at the same time
        /// </summary>
        [Property]
        public virtual bool SimultaneousGPRSEthernet
        {
            get { return m_bSimultaneousGPRSEthernet; }
            set { m_bSimultaneousGPRSEthernet = value; }
        }

		/// <summary>
		/// Gets or Sets whether or not the plan supports uploading or downloading image or application files
		/// </summary>
		[Property]
        public virtual bool EnableUploadDownload
        {
            get { return m_bEnableUploadDownload; }
            set { m_bEnableUploadDownload = value; }
        }

        [Property]
        public virtual long UploadDownloadDataBytesLimit { get; set; }

        [Property]
        public virtual bool IsSingleSim { get; set; }

        [Property]
        public virtual int PreferredSim { get; set; }

        /// <summary>
        /// Gets or sets the network profile
        /// </summary>
        [ManyToOne(Column = "NetworkProfile_ID", Lazy = Laziness.Proxy)]
        public virtual NetworkProfile NetworkProfile
        {
            get { return m_networkProfile; }
            set { m_networkProfile = value; }
        }

        /// <summary>
        /// Gets the Polling Profile class
        /// </summary>
        public virtual PollingProfile PollingProfile
        {
            // Read only, so the same PollingProfile instance stays in place. NHibernate loads the
            // bag into it through PathProfiles.
            get { return m_pollingProfile; }
        }

        /// <summary>
        /// Gets or sets the path profiles
        /// </summary>
        [Bag(0, Lazy = false, Cascade = "all", OrderBy = "IpFastPath desc", Inverse = false)]
        [Key(1, Column = "Plan_ID")]
        [OneToMany(2, ClassType = typeof(PathPollingProfile))]
        public virtual IList<PathPollingProfile> PathProfiles
        {
            // The mapped bag is the profile's own list. Setting it replaces the list inside the
            // PollingProfile, so PollingProfile and PathProfiles always see the same items.
            get { return m_pollingProfile.Paths; }
            set { m_pollingProfile.Paths = value; }
        }

        /// <summary>
        /// Gets the detailed path profile list
        /// </summary>
        public virtual BindingList<PathPollingProfile> DetailPathProfiles
        {
            // A new BindingList wraps the live list on each get. Edits made through it change the
            // plan's paths, but its list-changed events do not carry over to the next call.
            get { return new BindingList<PathPollingProfile>(m_pollingProfile.Paths); }
        }

        /// <summary>
        /// Gets or sets the custom STU settings
        /// </summary>
        [ManyToMany(2, ClassType = typeof(STUSetting), Column = "STUSetting_ID")]
        [Key(1, Column = "Plan_ID")]
        [Bag(0, Table = "RefPlanSTUSetting", Lazy = false, Cascade = "all-delete-orphan")]
        public virtual IList<STUSetting> CustomSettings
        {
            // The all-delete-orphan cascade deletes a setting from the database when it is removed
            // from this list.
            get { return m_stuSettings; }
            set { m_stuSettings = value; }
        }

        /// <summary>
        /// Gets the list of STU Settings
        /// </summary>
        public virtual BindingList<STUSetting> DetailSTUSettings
        {
            get { return new BindingList<STUSetting>(m_stuSettings); }
        }


        public override string ToString()
        {
            // The display text is just the name, so this returns null when PlanName is unset.
            return PlanName;
        }
    }
}
