/*
 * Declares the admin-editable settings group that configures real-time inventory. It covers which
 * connection and external connector to call, how long to wait, cache and back off, an artificial
 * delay, whether inventory arrives with pricing, and how many items go in each request. Each
 * property reads its stored value through GetValue and falls back to the literal in the call when
 * nothing is stored. The group is declared as dependent on InventorySettings.InventoryService
 * having the value RealTime.
 */
using Jalnotec.Core.Plugins.ExternalInventoryService;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.RealTimeInventory.SystemSettings
{
    [SettingsGroup(
        PrimaryGroupName = "Catalog",
        Label = "Inventory",
        Description = "",
        SortOrder = 2)]
    [SettingsFieldDependency(typeof(InventorySettings), nameof(InventorySettings.InventoryService), "RealTime", true)]
    public class RealTimeInventorySettings : BaseSettingsGroup
    {
        /// <summary>
        /// The empty default means no connection:
        /// ExternalInventoryServiceBase.GetIntegrationConnection treats a blank id as none and
        /// returns null instead of querying. Like every field in this group, editing is limited to
        /// the two roles listed in AllowedRoles.
        /// </summary>
        [SettingsField(
            DisplayName = "Connection",
            Description = "Optional connection information to the API Endpoint.",
            IsGlobal = false,
            SortOrder = 7)]
        [PossibleConnectionIdValues]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ConnectionId => this.GetValue<string>(string.Empty);

        /// <summary>
        /// Selectable values are limited to connectors that implement IExternalInventoryService;
        /// when nothing is stored, the fixed name in the GetValue call is returned.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Inventory Service",
            Description = "The real time inventory service name.",
            IsGlobal = false,
            SortOrder = 8)]
        [PossibleIntegrationConnectorValues(typeof(IExternalInventoryService))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string ExternalService => this.GetValue<string>("Jalnotec");

        /// <summary>
        /// Measured in whole seconds; the default is 10.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Service Timeout Seconds",
            Description = "Time to wait for real time inventory service to return.",
            IsGlobal = false,
            SortOrder = 9)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int TimeoutSeconds => this.GetValue<int>(10);

        /// <summary>
        /// Measured in minutes; the default is 15, so a stored result would be reused for up to 15
        /// minutes before the service is asked again.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Service Cache Minutes",
            Description = "Number of minutes that inventory from a real time service will be cached.",
            IsGlobal = false,
            SortOrder = 10)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int CacheLifetimeMinutes => this.GetValue<int>(15);

        /// <summary>
        /// Default 5: after a timeout, the description calls for waiting 5 minutes before calling
        /// the service again.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Service Unavailable Retry Minutes",
            Description = "Number of minutes to wait if the real time service timed out.",
            IsGlobal = false,
            SortOrder = 11)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int RetryMinutes => this.GetValue<int>(5);

        /// <summary>
        /// Default 0, meaning no added delay; any nonzero value slows every inventory call, which
        /// the description reserves for testing.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Service Delay Seconds",
            Description = "Number of seconds to delay the real time inventory. This is used for testing and should be set to 0 in a production environment.",
            IsGlobal = false,
            SortOrder = 12)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int ServiceDelay => this.GetValue<int>(0);

        /// <summary>
        /// Off by default. When on, the described behaviour is that inventory comes back with
        /// pricing, and the inventory service is not run until pricing finishes.
        /// </summary>
        [SettingsField(
            DisplayName = "Included With Pricing",
            Description = "If Yes, then inventory is expected to be returned with pricing and the system will not execute the inventory service until pricing is completed.",
            IsGlobal = false,
            SortOrder = 13)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool IncludedWithPricing => this.GetValue<bool>(false);

        /// <summary>
        /// Default 20 items per request; a caller batching by this value would send 45 products as
        /// 20, 20 and 5.
        /// </summary>
        [SettingsField(
            DisplayName = "Real Time Inventory Batch Size",
            Description = "This value is used to determine how many items at a time should be sent to the ERP for real-time inventory calls.",
            IsGlobal = false,
            SortOrder = 14)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int BatchSize => this.GetValue<int>(20);
    }
}
