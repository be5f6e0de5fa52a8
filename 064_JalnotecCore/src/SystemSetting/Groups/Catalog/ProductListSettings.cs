/*
 * Catalog settings group for product list pages. It covers the default view, how further products
 * load, the batch size, and toggles for comparisons, a price filter and stocked-item facets. Each
 * property reads through the inherited GetValue with a literal and its own name as key. The
 * enum-typed settings list their choices from their enum through PossibleValuesForEnum.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Catalog
{
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups;

    [SettingsGroup(PrimaryGroupName = "Catalog", Label = "Product List", Description = "", SortOrder = 5)]
    public class ProductListSettings : BaseSettingsGroup
    {
        [SettingsField(DisplayName = "Default Product List View", Description = "Determines which version of the product list will display by default on the website.", IsGlobal = false, SortOrder = 0)]
        [PossibleValuesForEnum(typeof(ProductListView))]
        [SpireWebsiteSpecific(SpireWebsiteSpecificAttribute.ActionType.Hide)]
        public virtual ProductListView DefaultView
        {
            get { return this.GetValue(ProductListView.List, "DefaultView"); }
        }

        /// <summary>
        /// The description names Pagination, Load More and Infinite Scroll as the styles; the
        /// literal is Pagination.
        /// </summary>
        [SettingsField(DisplayName = "Product Load Style", Description = "Customize the loading experience on a product list page. Pagination - Navigate the product list page by page. Load More - Press a \"Load More\" button at the bottom of the product list page to load more products. Infinite Scroll - Automatically load products as you scroll down the product list page.", IsGlobal = false, SortOrder = 1)]
        [PossibleValuesForEnum(typeof(ProductLoadStyle))]
        public virtual ProductLoadStyle ProductLoadStyle
        {
            get { return this.GetValue(ProductLoadStyle.Pagination, "ProductLoadStyle"); }
        }

        /// <summary>
        /// The dependency names ProductLoadStyle and the text "Pagination", which is the enum
        /// member's name, so renaming that member would leave this string out of step. The literal
        /// batch size is 24.
        /// </summary>
        [SettingsField(DisplayName = "Number Of Products To Load", Description = "Number of products to show a user before loading more.", IsGlobal = false, SortOrder = 2)]
        [SettingsFieldDependency(typeof(ProductListSettings), "ProductLoadStyle", "Pagination", isEnabled: false)]
        public virtual int NumberOfProductsToLoad
        {
            get { return this.GetValue(24, "NumberOfProductsToLoad"); }
        }

        /// <summary>
        /// ToggleValues relabels the true/false choice as On/Off.
        /// </summary>
        [SettingsField(DisplayName = "Product Comparisons", Description = "If Yes, the product comparison feature will be enabled on the product list.", IsGlobal = false, SortOrder = 3)]
        [ToggleValues(TrueLabel = "On", FalseLabel = "Off")]
        public virtual bool EnableProductComparisons
        {
            get { return this.GetValue(true, "EnableProductComparisons"); }
        }

        /// <summary>
        /// Depends on a field in another group, PricingSettings.Service, compared with "List
        /// Price", in line with the description's note that these filters only work with list
        /// pricing. Only the two listed roles may edit it.
        /// </summary>
        [SettingsField(DisplayName = "Show Price Filter", Description = "If Yes, price filters will display on product list pages. These filters only work with list pricing.", IsGlobal = false, SortOrder = 4)]
        [SettingsFieldDependency(typeof(PricingSettings), "Service", "List Price", isEnabled: true)]
        [SettingsFieldAuthorizationRequired(AllowedRoles = new string[] { "BRARETIA_System", "BRARETIA_Implementer" })]
        public virtual bool ShowPriceFilter
        {
            get { return this.GetValue(false, "ShowPriceFilter"); }
        }

        [SettingsField(DisplayName = "Display Facets for Stocked Items", Description = "When enabled, customers will have the ability to select items set as normally stocked in warehouses.", IsGlobal = false, SortOrder = 5)]
        public virtual bool DisplayFacetsForStockedItems
        {
            get { return this.GetValue(false, "DisplayFacetsForStockedItems"); }
        }
    }
}
