/*
 * Maps each Region to a tax flag, currency code and symbol, part number, default time zone and
 * payment-key configuration names, all through public static dictionaries keyed by the five listed
 * regions. GetTaxRate turns the tax flag into a multiplier. The dictionaries are shared, mutable
 * static state, so any code that adds, removes or flips an entry changes what every later lookup
 * and every later GetTaxRate call return. Indexing a dictionary with a region it lacks throws
 * KeyNotFoundException, so a new Region value needs an entry in each table.
 */
using System;
using System.Collections.Generic;

namespace IXLAVO.SkyCommand.DTO
{
    public static class RegionHelper
    {
        /// <summary>
        /// Looks the region up in ChargeTaxInRegion. A false entry returns 1, a true entry returns
        /// 1.1 only for Australia, and any other true entry or a missing region throws
        /// NotImplementedException. So Australia gives 1.1, which turns 100 into 110 when
        /// multiplied, while NZ gives 1.
        /// </summary>
        public static decimal GetTaxRate(Region region)
        {
            if (ChargeTaxInRegion.ContainsKey(region))
            {
                if (ChargeTaxInRegion[region] == true)
                {
                    if (region == Region.Australia)
                    {
                        return 1.1M;
                    }
                    else
                    {
                        throw new NotImplementedException(String.Format("Tax rates for not implemented for region {0}", region));
                    }
                    
                }
                else
                {
                    return decimal.One;
                }
            }
            
            throw new NotImplementedException(String.Format("Tax rates for not implemented for region {0}", region));
        }

        /// <summary>
        /// Flipping an entry to true for any region other than Australia makes GetTaxRate throw for
        /// that region.
        /// </summary>
        public static Dictionary<Region, bool> ChargeTaxInRegion = new Dictionary<Region, bool>()
        {
            {Region.Australia, true },
            {Region.NZ, false },
            {Region.Europe, false },
            {Region.UnitedStates, false },
            {Region.Canada, false },
        };

        /// <summary>
        /// Lower-case three-letter codes; Canada maps to the same code as the United States.
        /// </summary>
        public static Dictionary<Region, String> RegionCurrencyCode = new Dictionary<Region, string>()
        {
            {Region.Australia, "aud" },
            {Region.NZ, "nzd" },
            {Region.Europe, "gbp" },
            {Region.UnitedStates, "usd" },
            {Region.Canada, "usd" }, // stripe country code for CAD is 'ca' - we don't have an account for that                
        };

        public static Dictionary<Region, String> RegionCurrencySymbol = new Dictionary<Region, string>()
        {
            {Region.Australia, "$" },
            {Region.NZ, "$" },
            {Region.Europe, "£" },
            {Region.UnitedStates, "$" },
            {Region.Canada, "usd" }, // stripe country code for CAD is 'ca' - we don't have an account for that                                            
        };

        public static Dictionary<Region, String> RegionProntoPartNumber = new Dictionary<Region, string>()
        {
            {Region.Australia, "998313AUS" },
            {Region.NZ, "998313NZ" },
            {Region.Europe, "998313EU" },
            {Region.UnitedStates, "998313USA" },
            {Region.Canada, "998313CAN" },
        };

        /// <summary>
        /// Windows time zone identifiers, one per region.
        /// </summary>
        public static Dictionary<Region, String> DefaultTimeZone = new Dictionary<Region, string>()
        {
            {Region.Australia, "AUS Eastern Standard Time" },
            {Region.NZ, "New Zealand Standard Time" },
            {Region.Europe, "GMT Standard Time" },
            {Region.UnitedStates, "Eastern Standard Time" },
            {Region.Canada, "Atlantic Standard Time" },
        };

        public static Dictionary<Region, String> StripeSecretKeyConfigName = new Dictionary<Region, string>()
        {
            {Region.Australia, "EncryptedStripeSecretKeyAus" },
            {Region.NZ, "EncryptedStripeSecretKeyNZ" },
            {Region.Europe, "EncryptedStripeSecretKeyEU" },
            {Region.UnitedStates, "EncryptedStripeSecretKeyUSA" },
            {Region.Canada, "EncryptedStripeSecretKeyCAN" },
        };

        public static Dictionary<Region, String> StripePublicKeyConfigName = new Dictionary<Region, string>()
        {
            {Region.Australia, "StripePublicKeyAus" },
            {Region.NZ,  "StripePublicKeyNZ"},
            {Region.Europe,  "StripePublicKeyEU"},
            {Region.UnitedStates,  "StripePublicKeyUSA"},
            {Region.Canada,  "StripePublicKeyCAN"},
        };
    }
}
