/*
 * User profile with IDs, names, a phone number, an optional profile picture and separate role
 * flags. The flags are independent booleans, so nothing here stops several of them being true at
 * once, or none.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class SafeWebUser
    {
        public Guid WebUserID { get; set; }

        public String WebEmailName { get; set; }

        public String FirstName { get; set; }

        public String LastName { get; set; }

        public String MobilePhone { get; set; }

        public virtual PhotographDTO ProfilePicture { get; set; }                

        public bool IsDealerUser { get; set; }

        public bool IsCSUser { get; set; }

        public bool IsIRAdmin { get; set; }

        public bool IsBusinessUser { get; set; }

        public bool IsEndUser { get; set; }
    }
}
