/*
 * Checks that the payment gateway override service converts an override's text to the type of the
 * current value. The current value is kept when the text does not parse or the key is absent, and
 * every current value is kept when the service is built without overrides.
 */
namespace Jalnotec.Tests.Core
{
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.PaymentGateway;
    using Xunit;

    public class PaymentGatewaySettingsOverrideServiceTests
    {
        [Fact]
        public void Overrides_ParseTheirText_AndElseKeepTheCurrentValue()
        {
            var service = new PaymentGatewaySettingsOverrideService(new Dictionary<string, string>
            {
                ["Timeout"] = "15",
                ["Retries"] = "abc",
                ["TestMode"] = "True",
                ["Enabled"] = "yes",
                ["MerchantId"] = string.Empty,
            });

            // "15" parses as an int, so it replaces the current 30.
            Assert.Equal(15, service.GetOverrideSettingValueIfExists("Timeout", 30));
            // "abc" does not parse as an int, so the current 3 is kept.
            Assert.Equal(3, service.GetOverrideSettingValueIfExists("Retries", 3));
            Assert.Equal(7, service.GetOverrideSettingValueIfExists("Missing", 7));
            Assert.True(service.GetOverrideSettingValueIfExists("TestMode", false));
            // "yes" is not bool text, so the current true is expected.
            Assert.True(service.GetOverrideSettingValueIfExists("Enabled", true));
            // An empty override replaces a string value, so emptiness is not treated as missing.
            Assert.Equal(string.Empty, service.GetOverrideSettingValueIfExists("MerchantId", "M1"));
            Assert.Equal("M1", service.GetOverrideSettingValueIfExists("Missing", "M1"));
        }

        [Fact]
        public void NoOverrides_KeepEveryCurrentValue()
        {
            // A null dictionary means there are no overrides at all, and it must not throw.
            var service = new PaymentGatewaySettingsOverrideService(null);

            Assert.Equal(30, service.GetOverrideSettingValueIfExists("Timeout", 30));
            Assert.False(service.GetOverrideSettingValueIfExists("TestMode", false));
        }
    }
}
