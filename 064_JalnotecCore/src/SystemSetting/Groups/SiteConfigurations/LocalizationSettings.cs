/*
 * Chooses the currency exchange rate service and how long stored rates are kept. The retention
 * field depends on the converter field having a value.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using Jalnotec.Core.Plugins.CurrencyConverter;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Localization", Description = "", SortOrder = 4)]
    public class LocalizationSettings : BaseSettingsGroup
    {
        /// <summary>
        /// PossibleValuesForInterface offers the ICurrencyConverter implementations as choices. The
        /// stored string names the chosen one.
        /// </summary>
        [SettingsField(DisplayName = "Currency Converter", Description = "External service that will get currency exchange rates.")]
        [PossibleValuesForInterface(typeof(ICurrencyConverter))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string CurrencyConverter => GetValue("WebserviceX");

        /// <summary>
        /// Unlike the "true" dependencies elsewhere, this one passes an empty string and an extra
        /// false argument. It ties the purge window to CurrencyConverter, and the fallback is 90
        /// days back.
        /// </summary>
        [SettingsField(DisplayName = "Days to Retain Currency Rates", Description = "Number of days back to purge CurrencyRate records from the database.", IsGlobal = false)]
        [SettingsFieldDependency(typeof(LocalizationSettings), nameof(CurrencyConverter), "", false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int CurrencyRatePurgeDaysBack => GetValue(90);
    }
}
