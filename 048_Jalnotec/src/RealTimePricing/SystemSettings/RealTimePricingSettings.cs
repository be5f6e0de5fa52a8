/*
 * Defines the settings group that configures real-time pricing: which connection and service to
 * call, and the timeout, caching, retry, delay and batch values that govern calls. Each property
 * reads its stored value by key on every access and falls back to the shown default when none is
 * stored.
 */
using Jalnotec.Core.Plugins.ExternalPricingService;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.RealTimePricing.SystemSettings
{
    /// <summary>
    /// The group sits under Catalog and is tied to the Service field of PricingSettings having the
    /// value RealTime.
    /// </summary>
    [SettingsGroup(Label = "Pricing", Description = "", SortOrder = 3, PrimaryGroupName = "Catalog")]
    [SettingsFieldDependency(typeof(PricingSettings), "Service", "RealTime", true)]
    public class RealTimePricingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to an empty string. Every field in this group names the same two roles, System
        /// and Implementer, as the ones authorized.
        /// </summary>
        [SettingsField(DisplayName = "Connection", Description = "Optional connection information to the API Endpoint.", IsGlobal = false, SortOrder = 1)]
        [PossibleConnectionIdValues]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual string ConnectionId => GetValue(string.Empty, "ConnectionId");

        /// <summary>
        /// Choices come from IExternalPricingService implementations, and the stored text is a
        /// dependency name, so the default "Jalnotec" selects the service registered under that
        /// name.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Pricing Service", Description = "The real time pricing service name.", IsGlobal = false, SortOrder = 2)]
        [PossibleIntegrationConnectorValues(typeof(IExternalPricingService))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual string ExternalService => GetValue("Jalnotec", "ExternalService");

        /// <summary>
        /// Defaults to 10 seconds.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Timeout Seconds", Description = "Time to wait for real time pricing service to return.", IsGlobal = false, SortOrder = 3)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual int TimeoutSeconds => GetValue(10, "TimeoutSeconds");

        /// <summary>
        /// Defaults to 60 minutes.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Cache Minutes", Description = "Number of minutes that prices from a real time service will be cached.", IsGlobal = false, SortOrder = 4)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual int CacheLifetimeMinutes => GetValue(60, "CacheLifetimeMinutes");

        /// <summary>
        /// Defaults to 5 minutes.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Unavailable Retry Minutes", Description = "Number of minutes to wait if the real time service timed out.", IsGlobal = false, SortOrder = 5)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual int RetryMinutes => GetValue(5, "RetryMinutes");

        /// <summary>
        /// Defaults to 0, meaning no delay.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Delay Seconds", Description = "Number of seconds to delay the real time pricing. This is used for testing and should be set to 0 in a production environment.", IsGlobal = false, SortOrder = 6)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual int ServiceDelay => GetValue(0, "ServiceDelay");

        /// <summary>
        /// Defaults to 20; for example, 45 items would go out in batches of 20, 20 and 5.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Pricing Batch Size", Description = "This value is used to determine how many items at a time should be sent to the ERP for real-time pricing calls.", IsGlobal = false, SortOrder = 7)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]
        {
            "BRARETIA_System",
            "BRARETIA_Implementer"
        })]
        public virtual int BatchSize => GetValue(20, "BatchSize");
    }
}
