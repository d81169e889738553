/*
 * Login reply with an outcome code, a message, action URLs, a page type, the user ID and role
 * flags. DealerIDs has no initializer, so it stays null unless the producer assigns a list.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public class LoginResult
    {
        public LoginResults Result { get; set; }

        public String Message { get; set; }

        public String ActionURL { get; set; }

        public String ActionURLFull { get; set; }

        public PageTypes PageType { get; set; }

        public String WebUserID { get; set; }

        public bool IsDealerUser { get; set; }

        public bool IsCSUser { get; set; }

        public bool IsFirstLoggedIn { get; set; }

        public List<Guid> DealerIDs { get; set; }                
    }
}
