using System;
using MIPCommon.SharedTypes;
//For database generation NH.Mapping Only
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
    /// <summary>
    /// Defines the Database abstraction for MIP Users and provides
    /// interface to the user permissions functionality.
    /// </summary>
    [Serializable]
    [Class(Table = "MIPUser")]
    public class DBUser : BaseUIDomainObject
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <remarks>
        /// Initialises an empty user name and password hash,
        /// and creates ModemPassThroughStats.
        /// </remarks>
        public DBUser()
        {
            // Starting with a non-null name and a zero-length hash lets CheckPasswordHash read
            // PasswordHash.Length on a new user without a null check. Only an empty input array
            // matches that empty hash.
            this.UserName = "";
            this.PasswordHash = new byte[0];
            // Assigned here as well as created lazily by the getter, so the component exists even
            // before anything reads it.
            ModemPassthroughStats = new ModemPassthroughStatistics();
        }

		/// <summary>
		/// The chained this() call runs first and sets the defaults. The name and the hash are then
		/// overwritten in that order.
		/// </summary>
		public DBUser(string strUserName, string strPassword) : this()
		{
			this.UserName = strUserName;
			// UserName is assigned on the previous line because it is part of the hash input.
			// Computing the hash first would salt it with the empty default name.
			this.PasswordHash = LoginParameters.ComputePasswordHash(strUserName, strPassword);
		}


        /// <summary>
        /// The user name for the person logging in.
        /// </summary>
        [Property(Unique = true)]
        public virtual string UserName { get; set; }


        /// <summary>
        /// Raw hash bytes. The shown code compares them only through CheckPasswordHash.
        /// </summary>
        [Property]
        public virtual byte[] PasswordHash { get; set; }

        [Property]
        public virtual string FullName { get; set; }

        [Property]
        public virtual string Description { get; set; }

        [Property]
        public virtual bool IsDisabled { get; set; }

        [Property]
        public virtual bool IsLockedOut { get; set; }

        [Property]
        public virtual bool CantChangePassword { get; set; }

        /// <summary>
        /// NHibernate returns a proxy here and loads the Bureau row through Bureau_ID on first
        /// member access, not when the user is loaded.
        /// </summary>
        [ManyToOne(Column = "Bureau_ID", Lazy = Laziness.Proxy)]
        public virtual Bureau Bureau { get; set; }

        /// <summary>
        /// Stored as columns of the MIPUser row rather than a separate table. The getter never
        /// returns null: if null was assigned, for example by a load that found no component
        /// values, reading the property creates and keeps a default instance.
        /// </summary>
        [ComponentProperty]
        public virtual ModemPassthroughStatistics ModemPassthroughStats
        {
            get
            {
                if (modemStats == null)
                    modemStats = new ModemPassthroughStatistics();
                return modemStats;
            }
            set
            {
                modemStats = value;
            }
        }
        private ModemPassthroughStatistics modemStats;

        #region Database Persistance

        #region Device related permissions
        [Property]
        public virtual bool CanEnrolSTU
        {
            // Admin override pattern, repeated by every permission below. With IsAdmin true and
            // m_STUEnrol false, CanEnrolSTU returns true. After IsAdmin is set to false it returns
            // false again, because the setter never changed the field.
            get { return IsAdmin || m_STUEnrol; }
            set { m_STUEnrol = value; }
        }
        private bool m_STUEnrol;

        /// <summary>
        /// Same rule: the stored flag only matters when IsAdmin is false.
        /// </summary>
        [Property]
        public virtual bool CanCreateNewSTU
        {
            get { return IsAdmin || m_bCanCreateSTU; }
            set { m_bCanCreateSTU = value; }
        }
        private bool m_bCanCreateSTU;

        [Property]
        public virtual bool CanSetSTUStandby
        {
            get { return IsAdmin || m_STUStandby; }
            set { m_STUStandby = value; }
        }
        private bool m_STUStandby;

        [Property]
        public virtual bool CanSetSTUSuspend
        {
            get { return IsAdmin || m_STUSuspend; }
            set { m_STUSuspend = value; }
        }
        private bool m_STUSuspend;

        [Property]
        public virtual bool CanSetSTUUnenrolled
        {
            get { return IsAdmin || m_STUUnenrol; }
            set { m_STUUnenrol = value; }
        }
        private bool m_STUUnenrol;


        /// <summary>
        /// Delete, edit and control permissions below follow the same IsAdmin OR field rule.
        /// Setting one to false has no visible effect while the user is an admin.
        /// </summary>
        [Property]
        public virtual bool CanDeleteSTU
        {
            get { return IsAdmin || m_STUDelete; }
            set { m_STUDelete = value; }
        }
        private bool m_STUDelete;

        [Property]
        public virtual bool CanEditSTU
        {
            get { return IsAdmin || m_editSTU; }
            set { m_editSTU = value; }
        }
        private bool m_editSTU;

        [Property]
        public virtual bool CanEditAlarmPanel
        {
            get { return IsAdmin || m_editAlarmPanel; }
            set { m_editAlarmPanel = value; }
        }
        private bool m_editAlarmPanel;

        [Property]
        public virtual bool CanEditRemoteControl
        {
            get { return IsAdmin || m_editRemoteControl; }
            set { m_editRemoteControl = value; }
        }
        private bool m_editRemoteControl;

        [Property]
        public virtual bool CanSTUControlOff
        {
            get { return IsAdmin || m_STUControlOff; }
            set { m_STUControlOff = value; }
        }
        private bool m_STUControlOff;

        [Property]
        public virtual bool CanSTUControlOn
        {
            get { return IsAdmin || m_STUControlOn; }
            set { m_STUControlOn = value; }
        }
        private bool m_STUControlOn;

        [Property]
        public virtual bool CanHardResetSTU
        {
            get { return IsAdmin || m_STUHardReset; }
            set { m_STUHardReset = value; }
        }
        private bool m_STUHardReset;

        [Property]
        public virtual bool CanSendSTUCommand
        {
            get { return IsAdmin || m_STUSendCommand; }
            set { m_STUSendCommand = value; }
        }
        private bool m_STUSendCommand;

        [Property]
        public virtual bool CanStartPathTest
        {
            get { return IsAdmin || m_STUStartPathTest; }
            set { m_STUStartPathTest = value; }
        }
        private bool m_STUStartPathTest;

        [Property]
        public virtual bool CanStartPSTNTest
        {
            get { return IsAdmin || m_STUStartPSTNTest; }
            set { m_STUStartPSTNTest = value; }
        }
        private bool m_STUStartPSTNTest;

        [Property]
        public virtual bool CanShowSTUDiagnostics
        {
            get { return IsAdmin || m_STUDiagnostics; }
            set { m_STUDiagnostics = value; }
        }
        private bool m_STUDiagnostics;

        [Property]
        public virtual bool CanSetSTUServiceMode
        {
            get { return IsAdmin || m_STUServiceMode; }
            set { m_STUServiceMode = value; }
        }
        private bool m_STUServiceMode;
        #endregion

        /// <summary>
        /// System-level permissions keep the same override. An admin reads true here whatever is
        /// stored.
        /// </summary>
        [Property]
        public virtual bool CanViewMIPSystemStatus
        {
            get { return IsAdmin || m_MIPViewSystemStatus; }
            set { m_MIPViewSystemStatus = value; }
        }
        private bool m_MIPViewSystemStatus;

        [Property]
        public virtual bool CanViewSystemMessages
        {
            get { return IsAdmin || m_canViewSystemMessages; }
            set { m_canViewSystemMessages = value; }
        }
        private bool m_canViewSystemMessages;

        [Property]
        public virtual bool CanPerformDBSnapshot
        {
            get { return IsAdmin || m_canTakeDBSnapshot; }
            set { m_canTakeDBSnapshot = value; }
        }
        private bool m_canTakeDBSnapshot;

        /// <summary>
        /// The Admin* flags are ordinary permissions with the same IsAdmin OR field getter. Despite
        /// their names, they do not set IsAdmin.
        /// </summary>
        [Property]
        public virtual bool AdminGeneral
        {
            get { return IsAdmin || m_bOptionsGeneral; }
            set { m_bOptionsGeneral = value; }
        }
        private bool m_bOptionsGeneral;

        [Property]
        public virtual bool AdminUsers
        {
            get { return IsAdmin || m_bOptionsUsers; }
            set { m_bOptionsUsers = value; }
        }
        private bool m_bOptionsUsers;

        [Property]
        public virtual bool AdminBureaus
        {
            get { return IsAdmin || m_bOptionsBureaus; }
            set { m_bOptionsBureaus = value; }
        }
        private bool m_bOptionsBureaus;

        [Property]
        public virtual bool AdminMessages
        {
            get { return IsAdmin || m_bOptionsMessages; }
            set { m_bOptionsMessages = value; }
        }
        private bool m_bOptionsMessages;

        [Property]
        public virtual bool AdminPlans
        {
            get { return IsAdmin || m_bOptionsPlans; }
            set { m_bOptionsPlans = value; }
        }
        private bool m_bOptionsPlans;

        [Property]
        public virtual bool AdminNetworkProfile
        {
            get { return IsAdmin || m_bOptionsNetworkProfile; }
            set { m_bOptionsNetworkProfile = value; }
        }
        private bool m_bOptionsNetworkProfile;

        [Property]
        public virtual bool AdminRLMapping
        {
            get { return IsAdmin || m_bOptionsRLMapping; }
            set { m_bOptionsRLMapping = value; }
        }
        private bool m_bOptionsRLMapping;

        [Property]
        public virtual bool AdminRequestCancellation
        {
            get { return IsAdmin || m_canSendCancellationRequest; }
            set { m_canSendCancellationRequest = value; }
        }
        private bool m_canSendCancellationRequest;


        /// <summary>
        /// The remaining permissions down to CanViewDashboard use the identical pattern. A new
        /// permission must add the IsAdmin check to get the admin override.
        /// </summary>
        [Property]
        public virtual bool CanAssociateSkyCommandUsers
        {
            get { return IsAdmin || m_canAssociateSkyCommandUsers; }
            set { m_canAssociateSkyCommandUsers = value; }
        }
        private bool m_canAssociateSkyCommandUsers;

        [Property]
        public virtual bool CanUseModemUploadDownload
        {
            get { return IsAdmin || m_STUModemUploadDownload; }
            set { m_STUModemUploadDownload = value; }
        }
        private bool m_STUModemUploadDownload;

        [Property]
        public virtual bool CanChangeSTUPlan
        {
            get { return IsAdmin || m_canChangeSTUPlan; }
            set { m_canChangeSTUPlan = value; }
        }
        private bool m_canChangeSTUPlan;

        [Property]
        public virtual bool CanChangeSTUDataPack
        {
            get { return IsAdmin || m_canChangeSTUDataPack; }
            set { m_canChangeSTUDataPack = value; }
        }
        private bool m_canChangeSTUDataPack;

        [Property]
        public virtual bool CanEditLogViewColumns
        {
            get { return IsAdmin || m_canEditLogViewColumns; }
            set { m_canEditLogViewColumns = value; }
        }
        private bool m_canEditLogViewColumns;

        [Property]
        public virtual bool CanUseSystemDiagnostics
        {
            get { return IsAdmin || m_canUseSystemDiagnostics; }
            set { m_canUseSystemDiagnostics = value; }
        }
        private bool m_canUseSystemDiagnostics;

        [Property]
        public virtual bool CanViewDashboard
        {
            get { return IsAdmin || m_canViewDashboard; }
            set { m_canViewDashboard = value; }
        }
        private bool m_canViewDashboard;

        /// <summary>
        /// Whether the user is an administrator or not.
        /// </summary>
        /// <remarks>
        /// If the user is an administrator, then all permissions are returned.
        /// </remarks>
        public virtual bool IsAdmin
        {
            get { return m_bIsAdmin; }
            set { m_bIsAdmin = value; }
        }
        private bool m_bIsAdmin;

        #endregion


        /// <summary>
        /// Checks if the supplied password hash mataches this user's password.
        /// </summary>
        /// <param name="p">The password hash to compare with.</param>
        /// <returns>True if the password hashes match.</returns>
        public virtual bool CheckPasswordHash(byte[] p)
        {
            // Lengths are compared first so the loop can index p safely with PasswordHash's
            // bounds. A null p throws here rather than returning false.
            if (p.Length != PasswordHash.Length)
                return false;
            // Returns at the first differing byte. For a stored {1,2,3} and p = {1,2,4}, indices 0
            // and 1 match and index 2 returns false.
            for (int i = 0; i < PasswordHash.Length; ++i)
                if (PasswordHash[i] != p[i])
                    return false;
            return true;
        }

        /// <summary>
        /// Checks if the supplied plain-text password matches
        /// this user's password.
        /// </summary>
        /// <param name="strPassword">The plain-text password to check.</param>
        /// <returns>True if the password hashes match.</returns>
        public virtual bool CheckPassword(string strPassword)
        {
            // Hashes the candidate with the current UserName. If the name changed after the hash
            // was stored, even the right password fails until SetPassword is called again.
            return CheckPasswordHash(LoginParameters.ComputePasswordHash(UserName, strPassword));
        }

		public virtual void SetPassword(string strPassword)
		{
			// Uses whatever UserName holds now, so after a rename this must be called to keep
			// CheckPassword working for the new name.
			this.PasswordHash = LoginParameters.ComputePasswordHash(UserName, strPassword);
		}
    }
}
