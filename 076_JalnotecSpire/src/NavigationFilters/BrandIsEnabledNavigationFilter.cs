/*
 * Navigation filter that hides brand pages: when the catalog setting EnableBrands is off, Apply
 * returns the base class's not-found result, and otherwise it returns null.
 */
namespace Jalnotec.Spire.NavigationFilters
{
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.Spire;

    public sealed class BrandIsEnabledNavigationFilter : BaseNavigationFilter
    {
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public BrandIsEnabledNavigationFilter(CatalogGeneralSettings catalogGeneralSettings)
        {
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            if (!this.catalogGeneralSettings.EnableBrands)
            {
                return this.NotFoundResult();
            }

            // Brands are enabled, so this filter produces no result of its own.
            return null;
        }
    }
}
