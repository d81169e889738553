/*
 * Checks EnumDescriptionTypeConverter in both directions on EFirmwareDownloadVia, and the order in
 * which BillingStatus combines activation status and payment mode.
 */
using System.ComponentModel;
using IXLAVO.SkyCommand.DTO;
using Xunit;

namespace MIP.Tests
{
    public class SkyCommandDtoTests
    {
        [Fact]
        public void EnumDescriptionConverterConvertsBothWays()
        {
            var converter = new EnumDescriptionTypeConverter(typeof(EFirmwareDownloadVia));

            Assert.Equal("Ethernet", converter.ConvertTo(EFirmwareDownloadVia.Ethernet, typeof(string)));
            // ConvertFrom is expected to ignore case and to accept the description "Auto" for
            // Default.
            Assert.Equal(EFirmwareDownloadVia.Ethernet, converter.ConvertFrom("ethernet"));
            Assert.Equal(EFirmwareDownloadVia.Default, converter.ConvertFrom("Auto"));
        }

        [Fact]
        public void BillingRulesFollowTheirOrder()
        {
            // ForceAlwaysDisabled wins even when accounts are disabled. Otherwise AccountsDisabled
            // enables paid functionality whatever the activation status, and under Stripe the
            // activation status decides.
            Assert.True(BillingStatus.PaidFunctionalityEnabled(ActivationStatus.Disabled, PaymentMode.AccountsDisabled));
            Assert.False(BillingStatus.PaidFunctionalityEnabled(ActivationStatus.ForceAlwaysDisabled, PaymentMode.AccountsDisabled));
            Assert.True(BillingStatus.PaidFunctionalityEnabled(ActivationStatus.Okay, PaymentMode.Stripe));
            Assert.False(BillingStatus.PaidFunctionalityEnabled(ActivationStatus.Disabled, PaymentMode.Stripe));
        }
    }
}
