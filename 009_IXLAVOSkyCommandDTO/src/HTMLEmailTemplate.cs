/*
 * Wraps a fragment of email body HTML in a fixed branded page. The page has a header logo, a light
 * panel holding the content followed by an anti-phishing note, and a footer logo with contact
 * details. Both image paths are resolved through CacheBustingPaths and then prefixed with a fixed
 * host, so the img sources are absolute URLs.
 */
namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// Not yet implemented into Topbridge ... at the moment, its all hardcoded, but later it can come from skyCommand
    /// </summary>
    public static class HTMLEmailTemplate
    {
        public const string SKYCOMMAND_LOGO_URL = "/assets/img/SC Logo.png";
        public const string MULTIPATH_LOGO_URL = "/assets/img/logos/multipathipb.png";
        public const string IR_LOGO_URL = "/assets/img/Dortevio.png";
        public const string ANTI_PHISHING_MESSAGE = @"<p>Note: Example Security will never e-mail you and ask you to disclose or verify your SkyCommand password, credit card, or banking account number. If you receive a suspicious e-mail with a link to update your account information, do not click on the link - instead, report the e-mail to support@skycommand.example for investigation.</p>";

        /// <summary>
        /// Callers choose the header logo, for instance MULTIPATH_LOGO_URL, and may replace the
        /// note, but the footer always uses IR_LOGO_URL. contentHTML is inserted verbatim with no
        /// encoding, so it must already be valid markup.
        /// </summary>
        public static string AddContentToTemplate(string contentHTML, 
            string headerImageArg = SKYCOMMAND_LOGO_URL, 
            string antiPhishingMessage = ANTI_PHISHING_MESSAGE)
        {
            var headerImage = CacheBustingPaths.GetFilePath(headerImageArg);
            var footerImage = CacheBustingPaths.GetFilePath(IR_LOGO_URL);
            
            // The page is an interpolated verbatim string, so attributes use single quotes because
            // a double quote would have to be doubled, and any literal brace added to the markup
            // must be written twice. Interpolating a null content or note yields empty text at
            // that spot.
            return $@"<!DOCTYPE html>
<html lang='en' xmlns='http://www.w3.org/1999/xhtml'>
<head>
    <meta charset='utf-8' />
    <meta http-equiv='Content-Type' content='text/html; charset = utf-8'>
</head>
<body bgcolor='#2A3D41' text='#FFFFFF' style='background: #2A3D41;min-height: 100%;color: white; font-family: LatoWeb, Arial, sans-serif;'>
    <div class='HeaderImageContainer' align='center' style='text-align: center;'>
        <img id='SkycommandLogo' width='400' src='https://skycommand.example{headerImage}'/>
    </div>
    <div align='center'>
        <table bgcolor='#DDDDDD' text='#000000' role='presentation' style='max-width: 1024px; margin: 10px 10px 10px 10px;background-color: #DDDDDD;padding: 5px 20px 10px 20px;border-radius: 5px;box-sizing: border-box;box-shadow: 2px 2px 10px black;color: black;'>
            <tr>
                <td>
                    {contentHTML}
                    {antiPhishingMessage}
                </td>
            </tr>
        </table>
    </div>
    <div align='center' style='text-align: center;'>
        <div style='margin: 20px;'>
            <img id='DorteVioFooterLogo' width='200' src='https://skycommand.example{footerImage}' />
        </div>
        <div id='CopyrightInfo' style='font-size: small;'>
            Australia | Example Security Pty Ltd<br/>
            +61 (0) 3 5550 0000<br/>
	        United Kingdom | Example Security Europe Ltd<br/>
            +44 (0) 20 7946 0000
        </div>
    </div>
</body>
</html>";
        }
    }
}
