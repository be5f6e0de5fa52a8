/*
 * Looks up optional override values by setting name, returning the parsed override when one is
 * present and otherwise the caller's current value.
 */
using System.Collections.Generic;

namespace Jalnotec.Core.Plugins.PaymentGateway
{
    public class PaymentGatewaySettingsOverrideService
    {
        private readonly Dictionary<string, string> overridePaymentGatewaySettings;

        public PaymentGatewaySettingsOverrideService(Dictionary<string, string> overridePaymentGatewaySettings)
        {
            // A null dictionary becomes an empty one, so every lookup then returns currentValue
            // instead of throwing.
            this.overridePaymentGatewaySettings = overridePaymentGatewaySettings ??
                                                  new Dictionary<string, string>();
        }

        public int GetOverrideSettingValueIfExists(string settingName, int currentValue)
        {
            // A missing key and unparsable text both fall back; for example, "abc" stored under
            // the key returns currentValue.
            if (this.overridePaymentGatewaySettings.TryGetValue(settingName, out var value) &&
                int.TryParse(value, out var intResult))
            {
                return intResult;
            }

            return currentValue;
        }

        public bool GetOverrideSettingValueIfExists(string settingName, bool currentValue)
        {
            if (this.overridePaymentGatewaySettings.TryGetValue(settingName, out var value) &&
                bool.TryParse(value, out var boolResult))
            {
                return boolResult;
            }

            return currentValue;
        }

        public string GetOverrideSettingValueIfExists(string settingName, string currentValue)
        {
            // No parsing here, so a stored value is returned exactly as held, including an empty
            // or null string.
            return this.overridePaymentGatewaySettings.TryGetValue(settingName, out var value) ? value : currentValue;
        }
    }
}
