/*
 * Defines the catalog pricing settings group: whether discounted prices show the amount saved and
 * the percent off, and which pricing service a website uses. The service is a string chosen from
 * implementations of IPricingService. ProductListSettings.ShowPriceFilter depends on that string.
 */
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = CatalogSettingsGroup.Name,
        Label = "Pricing",
        Description = "",
        SortOrder = 3)]
    public class PricingSettings : BaseSettingsGroup
    {
        /// <summary>
        /// SortOrder -1 is below every other field's SortOrder in this group, so this field comes
        /// first whenever fields sort ascending.
        /// </summary>
        [SettingsField(
			DisplayName = "Show Savings Amount",
			Description = "If Yes, pricing for discounted products will include the amount saved in the selected currency.",
			IsGlobal = false, SortOrder = -1)]
		public virtual bool ShowSavingsAmount => GetValue(true);

        [SettingsField(
            DisplayName = "Show Savings Percent",
            Description = "If Yes, pricing for discounted products will include the percentage off the base price.",
            IsGlobal = false, SortOrder = 0)]
        public virtual bool ShowSavingsPercent => GetValue(true);

        /// <summary>
        /// "Generic" is passed here, while ProductListSettings.ShowPriceFilter depends on this
        /// field equalling "List Price". "Rfq" is hidden from the choices, and
        /// SettingsFieldAuthorizationRequired limits the field to the two listed roles.
        /// </summary>
        [SettingsField(
            DisplayName = "Pricing Service",
            Description =
                "The pricing service to use for this Website. If List Price, only pricing values on the product table are used. If Generic, the pricing service with C# code for price matrix calculations is used. If RealTime, a real-time call to an external service will be used.",
            IsGlobal = false, SortOrder = 1)]
        [PossibleValuesForInterface(typeof (IPricingService), hideUISettingValues: new[] {"Rfq"})]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]{"BRARETIA_System", "BRARETIA_Implementer"})]
        public virtual string Service => GetValue("Generic");
    }
}
