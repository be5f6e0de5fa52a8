/*
 * Copies injected system settings onto the search result and derives three pricing flags from
 * them, as the pipe with Order 100 in the run-product-search pipeline. Later pipes can then read
 * these settings from the result. UsingListPrice and PriceFacetingEnabled come from the pricing
 * service name and the product list price-filter switch. CanSortByPrice also weighs the search
 * parameter, whether the site context has a user profile, and the storefront access setting.
 */
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search.Enums;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Search;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Jalnotec.Search.Elasticsearch.SystemSettings;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    public sealed class GetSettings : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        /// <summary>
        /// Pricing, security and product list settings are only read to compute the flags. The
        /// other eight settings are copied unchanged onto each result.
        /// </summary>
        private PricingSettings pricingSettings;
        private SearchGeneralSettings searchGeneralSettings;
        private Core.SystemSetting.Groups.SystemSettings.SecuritySettings securitySettings;
        private CatalogGeneralSettings catalogGeneralSettings;
        private FuzzySearchSettings fuzzySearchSettings;
        private SponsoredSearchSettings sponsoredSearchSettings;
        private ProductListSettings productListSettings;
        private SearchSuggestionsSettings searchSuggestionsSettings;
        private SearchIndexSettings searchIndexSettings;
        private BoostingSettings boostingSettings;
        private StorefrontApiSettings storefrontApiSettings;

        public GetSettings(
            PricingSettings pricingSettings,
            SearchGeneralSettings searchGeneralSettings,
            Core.SystemSetting.Groups.SystemSettings.SecuritySettings securitySettings,
            CatalogGeneralSettings catalogGeneralSettings,
            FuzzySearchSettings fuzzySearchSettings,
            SponsoredSearchSettings sponsoredSearchSettings,
            ProductListSettings productListSettings,
            SearchSuggestionsSettings searchSuggestionsSettings,
            SearchIndexSettings searchIndexSettings,
            BoostingSettings boostingSettings,
            StorefrontApiSettings storefrontApiSettings)
        {
            this.pricingSettings = pricingSettings;
            this.searchGeneralSettings = searchGeneralSettings;
            this.securitySettings = securitySettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.fuzzySearchSettings = fuzzySearchSettings;
            this.sponsoredSearchSettings = sponsoredSearchSettings;
            this.productListSettings = productListSettings;
            this.searchSuggestionsSettings = searchSuggestionsSettings;
            this.searchIndexSettings = searchIndexSettings;
            this.boostingSettings = boostingSettings;
            this.storefrontApiSettings = storefrontApiSettings;
        }

        public int Order => 100;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // The service name must match "List Price" exactly, so any other value, "RealTime"
            // included, means list price is not in use.
            result.UsingListPrice = this.pricingSettings.Service == "List Price";
            result.CanSortByPrice = this.CanSortByPrice(parameter);
            // Example: with the "List Price" service and ShowPriceFilter on, price faceting is
            // enabled. If either is false, it is disabled.
            result.PriceFacetingEnabled = result.UsingListPrice && this.productListSettings.ShowPriceFilter;

            result.CatalogGeneralSettings = this.catalogGeneralSettings;
            result.FuzzySearchSettings = this.fuzzySearchSettings;
            result.SearchGeneralSettings = this.searchGeneralSettings;
            result.SearchSuggestionsSettings = this.searchSuggestionsSettings;
            result.SponsoredSearchSettings = this.sponsoredSearchSettings;
            result.SearchIndexSettings = this.searchIndexSettings;
            result.BoostingSettings = this.boostingSettings;
            // This replaces the StorefrontApiSettings that RunProductSearchResult resolves from
            // the dependency locator when it is created.
            result.StorefrontApiSettings = this.storefrontApiSettings;

            return result;
        }

        /// <summary>
        /// Price sorting is refused in two cases. The first is real-time pricing without permission
        /// to sort by real-time price. The second is a user who is not signed in while the
        /// storefront hides prices from such users. Because &amp;&amp; binds tighter than ||, both
        /// parts of the second case must hold.
        /// </summary>
        private bool CanSortByPrice(RunProductSearchParameter parameter)
        {
            if (this.IsRealTimePricingAndSortByRealTimePriceIsNotAllowed(parameter.ProductSearchParameter)
                || this.UserIsNotSignedIn(parameter) && this.SignInIsRequiredToSeePrices())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This only applies under the "RealTime" service. There, a null parameter or an
        /// AllowSortByRealTimePrice that is not true counts as not allowed.
        /// </summary>
        private bool IsRealTimePricingAndSortByRealTimePriceIsNotAllowed(
            Core.Plugins.Search.ProductSearchParameter productSearchParameter)
        {
            if (this.IsRealTimePricing())
            {
                return !(productSearchParameter?.AllowSortByRealTimePrice ?? false);
            }

            return false;
        }

        private bool IsRealTimePricing()
        {
            return this.pricingSettings.Service == "RealTime";
        }

        /// <summary>
        /// A user counts as signed in when either the current or the remembered user profile is
        /// present.
        /// </summary>
        private bool UserIsNotSignedIn(RunProductSearchParameter parameter)
        {
            return parameter.SiteContext.UserProfileDto == null && parameter.SiteContext.RememberedUserProfileDto == null;
        }

        /// <summary>
        /// Both SignInRequiredToSeePrices and SignInRequired hide prices from users who are not
        /// signed in.
        /// </summary>
        private bool SignInIsRequiredToSeePrices()
        {
            var access = this.securitySettings.StorefrontAccess;
            return access == Core.SystemSetting.Groups.SystemSettings.StorefrontAccess.SignInRequiredToSeePrices || access == Core.SystemSetting.Groups.SystemSettings.StorefrontAccess.SignInRequired;
        }
    }
}
