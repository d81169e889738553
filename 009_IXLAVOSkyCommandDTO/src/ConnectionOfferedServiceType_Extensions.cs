/*
 * Translates AliasBasedServiceType values to and from the lowercase URL section used in service
 * prefixes, and into a human-readable service name. The directions differ on unknown input:
 * GetUrlSection throws, GetServiceTypeEnum returns None, and GetServiceNameDescription returns
 * "Unknown".
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public static class ConnectionOfferedServiceType_Extensions
    {
        /// <summary>
        /// Each supported type maps to one section string that GetServiceTypeEnum maps back, so the
        /// two switches must be changed together.
        /// </summary>
        public static string GetUrlSection(this AliasBasedServiceType enServiceType)
        {
            switch (enServiceType)
            {
                case AliasBasedServiceType.InceptionWebInterface:
                    return "inception";
                case AliasBasedServiceType.Tv4kWebInterface:
                    return "t4000pro";
                case AliasBasedServiceType.IntegritiSoftwareWebInterface:
                    return "integriti";
                case AliasBasedServiceType.IntegritiSoftwareXmlAPI:
                    return "integritiapi";
                case AliasBasedServiceType.IntegritiSkycommand:
                    return "integritiskycommand";
                case AliasBasedServiceType.GenericWebServer:
                    return "webserver";

                // Any value without a section, including None, throws; the message includes the
                // member name from Enum.GetName.
                default: throw new Exception("GetUrlSection: Unsupported SkyTunnelConnectionOfferedServiceType \"" + AliasBasedServiceType.GetName(typeof(AliasBasedServiceType), enServiceType) + "\".");
            }
        }

        /// <summary>
        /// URL section is case-insensitive.
        /// </summary>
        public static AliasBasedServiceType GetServiceTypeEnum(string strUrlSection)
        {
            // Lowercasing makes "T4000Pro" and "t4000pro" both map to Tv4kWebInterface. A null
            // argument throws NullReferenceException, and an unknown section gives None rather
            // than an error.
            switch (strUrlSection.ToLower())
            {
                case "inception":
                    return AliasBasedServiceType.InceptionWebInterface;
                case "t4000pro":
                    return AliasBasedServiceType.Tv4kWebInterface;
                case "integriti":
                    return AliasBasedServiceType.IntegritiSoftwareWebInterface;
                case "integritiapi":
                    return AliasBasedServiceType.IntegritiSoftwareXmlAPI;
                case "integritiskycommand":
                    return AliasBasedServiceType.IntegritiSkycommand;
                case "webserver":
                    return AliasBasedServiceType.GenericWebServer;
                    default:
                    return AliasBasedServiceType.None;
            }
        }

        /// <summary>
        /// Display names for UI text; unlike GetUrlSection, this never throws.
        /// </summary>
        public static string GetServiceNameDescription(this AliasBasedServiceType enServiceType)
        {
            switch (enServiceType)
            {
                case AliasBasedServiceType.InceptionWebInterface:
                    return "Inception";
                case AliasBasedServiceType.Tv4kWebInterface:
                    return "T4000 Pro";
                case AliasBasedServiceType.IntegritiSoftwareWebInterface:
                    return "Integriti Software";
                case AliasBasedServiceType.IntegritiSoftwareXmlAPI:
                    return "Integriti API";
                case AliasBasedServiceType.IntegritiSkycommand:
                    return "Integriti SkyCommand";
                case AliasBasedServiceType.GenericWebServer:
                    return "Web Server";
                default:
                    return "Unknown";
            }
        }

    }
}
