/*
 * Holds a changeable copy of seven AuthorizeDotNetSettings values, taken once in the constructor,
 * which OverrideGatewaySettings can then replace from a name/value dictionary. The setters are
 * private, so only these two members change the values. Each override call starts from whatever
 * earlier calls left, not from the configured settings, so one override stays in force until a
 * later one replaces it. PaymentGatewayAuthorizeDotNet keeps one instance and calls
 * OverrideGatewaySettings at the start of most of its operations.
 */
namespace Jalnotec.PaymentGateway.AuthorizeDotNet
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Plugins.PaymentGateway;

    /// <summary>
    /// This class represents a version of the AuthorizeDotNetSettings whose values start from the configured settings
    /// and can be replaced at run time by payment gateway setting overrides.
    /// </summary>
    internal class OverriddenSettings
    {
        /// <summary>
        /// Instantiates a new instance of the <see cref="OverriddenSettings"/> class.
        /// </summary>
        /// <param name="authorizeDotNetSettings">The settings.</param>
        /// <exception cref="ArgumentNullException">authorizeDotNetSettings</exception>
        public OverriddenSettings(AuthorizeDotNetSettings authorizeDotNetSettings)
        {
            // Checked before any property is read, so a null argument fails with the parameter
            // name instead of a NullReferenceException below.
            if (authorizeDotNetSettings == null)
            {
                throw new ArgumentNullException("authorizeDotNetSettings");
            }

            // Values are copied here rather than read on demand, so overrides change only this
            // object and never the settings object it came from.
            this.MerchantId = authorizeDotNetSettings.MerchantId;
            this.PaymentTokenizationEnabled = authorizeDotNetSettings.PaymentTokenizationEnabled;
            this.SuccessfulResponseCodes = authorizeDotNetSettings.SuccessfulResponseCodes;
            this.TestMode = authorizeDotNetSettings.TestMode;
            this.TransactionKey = authorizeDotNetSettings.TransactionKey;
            this.UseComplexMerchantCustomer = authorizeDotNetSettings.UseComplexMerchantCustomer;
            this.UseEndUserIpAddress = authorizeDotNetSettings.UseEndUserIpAddress;
        }

        public string MerchantId { get; private set; }

        public bool PaymentTokenizationEnabled { get; private set; }

        public string SuccessfulResponseCodes { get; private set; }

        public bool TestMode { get; private set; }

        public string TransactionKey { get; private set; }

        public bool UseComplexMerchantCustomer { get; private set; }

        public bool UseEndUserIpAddress { get; private set; }

        /// <summary>
        /// Overrides the gateway settings.
        /// </summary>
        /// <param name="settingValues">The setting values.</param>
        public void OverrideGatewaySettings(IDictionary<string, string> settingValues)
        {
            // A null dictionary leaves every value as it is.
            if (settingValues == null)
            {
                return;
            }

            // The as cast yields null for any IDictionary that is not a Dictionary<string,
            // string>, and that null is what reaches the override service.
            PaymentGatewaySettingsOverrideService settingsOverrideService = new PaymentGatewaySettingsOverrideService(settingValues as Dictionary<string, string>);

            // Each key is looked up by its literal name, with the current value passed as the
            // fallback; for example, a dictionary holding only TestMode still passes the other six
            // current values through.
            this.MerchantId = settingsOverrideService.GetOverrideSettingValueIfExists("MerchantId", this.MerchantId);
            this.PaymentTokenizationEnabled = settingsOverrideService.GetOverrideSettingValueIfExists("PaymentTokenizationEnabled", this.PaymentTokenizationEnabled);
            this.SuccessfulResponseCodes = settingsOverrideService.GetOverrideSettingValueIfExists("SuccessfulResponseCodes", this.SuccessfulResponseCodes);
            this.TestMode = settingsOverrideService.GetOverrideSettingValueIfExists("TestMode", this.TestMode);
            this.TransactionKey = settingsOverrideService.GetOverrideSettingValueIfExists("TransactionKey", this.TransactionKey);
            this.UseComplexMerchantCustomer = settingsOverrideService.GetOverrideSettingValueIfExists("UseComplexMerchantCustomer", this.UseComplexMerchantCustomer);
            this.UseEndUserIpAddress = settingsOverrideService.GetOverrideSettingValueIfExists("UseEndUserIpAddress", this.UseEndUserIpAddress);
        }
    }
}
