/*
 * Defines the product list settings group: the default list view, the comparison feature and the
 * price filter. The fields have SortOrder 0 to 2 and all set IsGlobal to false.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    [SettingsGroup(PrimaryGroupName = CatalogSettingsGroup.Name,
        Label = "Product List",
        Description = "",
        SortOrder = 4)]
    public class ProductListSettings : BaseSettingsGroup
    {
        /// <summary>
        /// The choices come from the ProductListView enum, and List is the value passed to
        /// GetValue.
        /// </summary>
        [SettingsField(
            DisplayName = "Default Product List View",
            Description = "Determines which version of the product list will display by default on the website.",
            IsGlobal = false, SortOrder = 0)]
        [PossibleValuesForEnum(typeof(ProductListView))]
        public virtual ProductListView DefaultView => GetValue(ProductListView.List);

        [SettingsField(
            DisplayName = "Product Comparisons",
            Description = "If Yes, the product comparison feature will be enabled on the product list.",
            IsGlobal = false, SortOrder = 1)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableProductComparisons => GetValue(true);

        /// <summary>
        /// The dependency refers to PricingSettings.Service by the plain string "Service" and
        /// compares it to "List Price". Because nameof is not used, renaming that property would
        /// not be caught by the compiler.
        /// </summary>
        [SettingsField(
            DisplayName = "Show Price Filter",
            Description = "If Yes, price filters will display on product list pages. These filters only work with list pricing.",
            IsGlobal = false, SortOrder = 2)]
        [SettingsFieldDependency(typeof(PricingSettings), "Service", "List Price", true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new[]{"BRARETIA_System", "BRARETIA_Implementer"})]
        public virtual bool ShowPriceFilter => GetValue(false);
    }
}
