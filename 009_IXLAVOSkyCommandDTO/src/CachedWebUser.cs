/*
 * Cached web user with per-business roles, per-device settings, and login and activation
 * bookkeeping. Role checks scan Roles, and permission checks require every bit of the requested
 * RolePermissions value to be set in a role's PermissionMask. Device lookups scan UserDevices by
 * Device_ID and return empty strings rather than null when nothing is stored. ToDTO projects the
 * user into a SafeWebUser without the password fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXLAVO.SkyCommand.DTO
{
    public class CachedWebUser
    {
        public class UserRoleInBusiness
        {
            public Guid BusinessID { get; set; }
            public Guid RoleID { get; set; }
            public Guid RoleDefaultID { get; set; }
            public int PermissionMask { get; set; }

            public BusinessType BusinessType { get; set; }
        }

        public List<UserRoleInBusiness> Roles { get; set; } = new List<UserRoleInBusiness>();

        public List<UserDeviceSetting> UserDevices { get; set; } = new List<UserDeviceSetting>();

        public Guid ID { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }

        public Boolean IsBusinessUser
        {
            get { return Roles.Any(r => r.BusinessID != Guid.Empty); }
        }

        /// <summary>
        /// A user with no roles, or only roles whose BusinessID is Guid.Empty, is an end user. This
        /// is exactly the negation of IsBusinessUser.
        /// </summary>
        public Boolean IsEndUser
        {
            get { return Roles.Count == 0 || Roles.All(r => r.BusinessID == Guid.Empty); }
        }

        public Boolean IsSkyTunnelAuthority { get; set; }
        public Boolean IsSkySDKAuthority { get; set; }

        public WebUserState UserState { get; set; }

        
        public int AuthorityMask { get; set; }

        public Guid WatchDefaultDeviceID { get; set; }
        public string WatchDefaultSubsiteID { get; set; }

        /// <summary>Concatenation of the hashing one-way function definition, then the '|' character, then the salt as a v4 GUID, then the '|', and finally the resulting hash.</summary>
        public string PasswordHashingClues { get; set; }
        public string PasswordHash { get; set; }

        /// <summary>
        /// Guid.Empty is refused first, so a role with an empty BusinessID never grants access.
        /// </summary>
        public Boolean CanAccessBusiness(Guid id)
        {
            return id != Guid.Empty &&
                Roles.Any(b => b.BusinessID == id);
        }
        public Boolean HaveAnyCSDealers(Guid id)
        {
            return Roles.Any(b => b.BusinessID == id && (b.BusinessType == BusinessType.Dealer || b.BusinessType == BusinessType.CentralStation));
        }

        public Boolean HasRole(Guid id)
        {
            return Roles.Any(r => r.RoleID == id);
        }
        public Boolean HasDefaultRole(Guid businessId, Guid roleId)
        {
            return Roles.Any(r => r.BusinessID == businessId && r.RoleDefaultID == roleId);
        }

        public DateTime LoggedInDatetime { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// Every bit of check must be present. Example: check 0b110 against mask 0b011 gives 0b010,
        /// which is not equal to check, so access is refused; mask 0b111 passes.
        /// </summary>
        public Boolean AuthorityPermitted(RolePermissions check, Guid scope)
        {
            if (scope == Guid.Empty)
                return false;

            return Roles.Any(r => r.BusinessID == scope && (r.PermissionMask & (int)check) == (int)check);
        }

        /// <summary>
        /// Tries the dealer scope first, then the central station. A null or empty ID is skipped,
        /// so either scope granting the permission is enough.
        /// </summary>
        public Boolean AuthorityPermitted(RolePermissions check, Guid? dealerID, Guid? centralStationID)
        {
            if (dealerID != null && AuthorityPermitted(check, dealerID.Value))
                return true;

            if (centralStationID != null && AuthorityPermitted(check, centralStationID.Value))
                return true;

            return false;
        }

        /// <summary>
        /// Ignores which business a role belongs to, so a permission held in any business counts.
        /// </summary>
        public Boolean AuthorityPermittedFromAny(RolePermissions check)
        {
            return Roles.Any(r => (r.PermissionMask & (int)check) == (int)check);
        }

        /// <summary>
        /// Same all-bits test as AuthorityPermitted, but against the user-level AuthorityMask
        /// instead of role masks.
        /// </summary>
        public Boolean AuthorityPermittedLegacy(WebUserAuthority check)
        {
            return (AuthorityMask & (int)check) == (int)check;
        }

        public Boolean UserHasMasterAccessForDevice(Guid deviceID)
        {
            return UserDevices.Any(
                   d => d.Device_ID == deviceID &&
                   d.DeviceSpecificPermissionMask == WebUserDeviceAuthority.Master);
        }

        /// <summary>
        /// Controls sending this user password hashes in real responses to messages
        /// </summary>
        /// <returns>DTO with the safe data</returns>
        public SafeWebUser ToDTO()
        {
            return new SafeWebUser
            {
                WebUserID = this.ID,
                WebEmailName = this.Email,
                IsBusinessUser = this.IsBusinessUser,
                IsEndUser = this.IsEndUser,
                FirstName = this.Name
            };
        }

        /// <summary>
        /// Falls back to the first UserDevices entry when no default is set or the default is not
        /// among the user's devices. Returns Guid.Empty only when there are no devices.
        /// </summary>
        public Guid GetWatchDefaultDeviceID()
        {
            // If no devices, we return Guid.Empty
            if (
                UserDevices == null
                || UserDevices.Count == 0
                )
                return Guid.Empty;

            if (
                // check if we have some default
                this.WatchDefaultDeviceID != Guid.Empty &&
                this.UserDevices.Any(d => d.Device_ID == this.WatchDefaultDeviceID)
                )
                return this.WatchDefaultDeviceID;

            // else we fallback to the first
            return this.UserDevices.First().Device_ID;
        }

        /// <summary>
        /// SingleOrDefault throws InvalidOperationException when more than one setting has the same
        /// Device_ID. No match, or a null token, yields an empty string.
        /// </summary>
        public string TryGetInceptionTokenForDevice(Guid deviceID)
        {
            var setting = this.UserDevices
                        .Where(d => d.Device_ID == deviceID)
                        .SingleOrDefault();

            return setting == null || setting.InceptionToken == null
                ? ""
                : setting.InceptionToken;
        }

        /// <summary>
        /// Reads the same InceptionToken field as TryGetInceptionTokenForDevice, with the same
        /// empty-string and duplicate rules.
        /// </summary>
        public string TryGetIntegritiSoftwareVirtualDevicePassword(Guid deviceId)
        {
            var setting = this.UserDevices
                        .Where(d => d.Device_ID == deviceId)
                        .SingleOrDefault();

            return setting == null || setting.InceptionToken == null
                ? ""
                : setting.InceptionToken;
        }

        public String TryGetPinForDevice(Guid deviceID)
        {
            var setting = this.UserDevices
                         .Where(d => d.Device_ID == deviceID)
                         .SingleOrDefault();

            return setting == null || setting.PIN == null
                ? ""
                : setting.PIN;
        }

        public DateTime ResendActivationDateTime { get; set; }
        public int NumberOfActivationEmails { get; set; }

        /// <summary>
        /// Returns 0 once more than timeOfActivationEmails hours have passed since
        /// ResendActivationDateTime, otherwise the stored count. Example: with a 24-hour window and
        /// a resend at 10:00 UTC, a call at 11:00 the next day returns 0.
        /// </summary>
        public int NumberOfActivationEmailSent(int limitOfActivationEmails, int timeOfActivationEmails)
        {
            return ResendActivationDateTime.AddHours(timeOfActivationEmails) < DateTime.UtcNow
                ? 0
                : NumberOfActivationEmails;
        }
    }
}
