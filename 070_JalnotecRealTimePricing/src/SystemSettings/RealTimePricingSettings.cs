/*
 * Defines the real-time pricing settings group under Catalog, with each setting exposed as a
 * virtual property. Each property reads its stored value through GetValue and falls back to the
 * default passed in when nothing is stored. The group is tied to PricingSettings.Service having
 * the value RealTime, and every field lists the same two roles that are allowed to edit it.
 */
namespace Jalnotec.RealTimePricing.SystemSettings
{
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Core.Plugins.ExternalPricingService;

    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Pricing", Description = "", SortOrder = 3)]
    [SettingsFieldDependency(typeof(PricingSettings), nameof(PricingSettings.Service), "RealTime", true)]
    public class RealTimePricingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// Defaults to an empty string. ExternalPricingServiceBase.GetIntegrationConnection treats
        /// a blank value as no connection and returns null instead of querying the repository.
        /// </summary>
        [SettingsField(DisplayName = "Connection", Description = "Optional connection information to the API Endpoint.", IsGlobal = false, SortOrder = 1)]
        [PossibleConnectionIdValues]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ConnectionId => this.GetValue(string.Empty);

        /// <summary>
        /// Default "Jalnotec" matches the DependencyName on JalnotecExternalPricingService, so that
        /// implementation is picked when nothing is set.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Pricing Service", Description = "The real time pricing service name.", IsGlobal = false, SortOrder = 2)]
        [PossibleIntegrationConnectorValues(typeof(IExternalPricingService), null)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ExternalService => this.GetValue("Jalnotec");

        /// <summary>
        /// Defaults to 10, read as seconds to wait for the real-time pricing service.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Timeout Seconds", Description = "Time to wait for real time pricing service to return.", IsGlobal = false, SortOrder = 3)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int TimeoutSeconds => this.GetValue(10);

        /// <summary>
        /// Defaults to 60, the number of minutes that prices from the real-time service are cached.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Cache Minutes", Description = "Number of minutes that prices from a real time service will be cached.", IsGlobal = false, SortOrder = 4)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int CacheLifetimeMinutes => this.GetValue(60);

        /// <summary>
        /// Defaults to 5, the number of minutes to wait after the real-time service has timed out.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Unavailable Retry Minutes", Description = "Number of minutes to wait if the real time service timed out.", IsGlobal = false, SortOrder = 5)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int RetryMinutes => this.GetValue(5);

        /// <summary>
        /// Defaults to 0, the value the field description requires in production; non-zero values
        /// are only for testing.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Service Delay Seconds", Description = "Number of seconds to delay the real time pricing. This is used for testing and should be set to 0 in a production environment.", IsGlobal = false, SortOrder = 6)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int ServiceDelay => this.GetValue(0);

        /// <summary>
        /// Defaults to 20, the number of items sent to the ERP in each real-time pricing call.
        /// </summary>
        [SettingsField(DisplayName = "Real Time Pricing Batch Size", Description = "This value is used to determine how many items at a time should be sent to the ERP for real-time pricing calls.", IsGlobal = false, SortOrder = 7)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int BatchSize => this.GetValue(20);
    }
}
