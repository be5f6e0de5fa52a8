/*
 * Declares the localization settings group: which ICurrencyConverter implementation fetches
 * exchange rates, and how many days of rate records to keep. Both fields are restricted to the
 * same two roles.
 */
namespace Jalnotec.Core.SystemSetting.Groups.SiteConfigurations
{
    using Jalnotec.Core.Plugins.CurrencyConverter;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    [SettingsGroup(PrimaryGroupName = "SiteConfigurations", Label = "Localization", Description = "", SortOrder = 4)]
    public class LocalizationSettings : BaseSettingsGroup
    {
        [SettingsField(
            DisplayName = "Currency Converter",
            Description = "External service that will get currency exchange rates.")]
        [PossibleValuesForInterface(typeof(ICurrencyConverter))]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual string CurrencyConverter
        {
            // Options come from PossibleValuesForInterface over ICurrencyConverter. The unset
            // value "WebserviceX" should match a name one of those implementations exposes to
            // appear among the choices.
            get { return GetValue<string>("WebserviceX", "CurrencyConverter"); }
        }

        /// <summary>
        /// Depends on CurrencyConverter with the value "" and false as its last argument, unlike
        /// the "true", true pairs used elsewhere in this document. It returns 90 when unset.
        /// </summary>
        [SettingsField(
            DisplayName = "Days to Retain Currency Rates",
            Description = "Number of days back to purge CurrencyRate records from the database.",
            IsGlobal = false)]
        [SettingsFieldDependency(typeof(LocalizationSettings), "CurrencyConverter", "", false)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual int CurrencyRatePurgeDaysBack
        {
            get { return GetValue<int>(90, "CurrencyRatePurgeDaysBack"); }
        }
    }
}
