/*
 * Copies the injected settings groups onto the product search result and derives three flags from
 * them, so later pipes read configuration from the result instead of taking their own
 * dependencies. The constructor receives every settings object once. Execute assigns them to the
 * result and computes UsingListPrice, CanSortByPrice and PriceFacetingEnabled. Price sorting is
 * allowed unless real-time pricing is active without permission to sort by real-time price, or an
 * anonymous user faces a storefront that hides prices until sign-in. Its Order of 100 puts it
 * ahead of the purchase-history pipe (1000), which reads the BoostingSettings set here.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.RunProductSearch
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Search;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.SystemSettings;

    public sealed class GetSettings : IPipe<RunProductSearchParameter, RunProductSearchResult>
    {
        private readonly PricingSettings _pricingSettings;
        private readonly SearchGeneralSettings _searchGeneralSettings;
        private readonly SecuritySettings _securitySettings;
        private readonly CatalogGeneralSettings _catalogGeneralSettings;
        private readonly FuzzySearchSettings _fuzzySearchSettings;
        private readonly SponsoredSearchSettings _sponsoredSearchSettings;
        private readonly ProductListSettings _productListSettings;
        private readonly SearchSuggestionsSettings _searchSuggestionsSettings;
        private readonly BoostingSettings _boostingSettings;
        private readonly StorefrontApiSettings _storefrontApiSettings;

        public GetSettings(
            PricingSettings pricingSettings,
            SearchGeneralSettings searchGeneralSettings,
            SecuritySettings securitySettings,
            CatalogGeneralSettings catalogGeneralSettings,
            FuzzySearchSettings fuzzySearchSettings,
            SponsoredSearchSettings sponsoredSearchSettings,
            ProductListSettings productListSettings,
            SearchSuggestionsSettings searchSuggestionsSettings,
            BoostingSettings boostingSettings,
            StorefrontApiSettings storefrontApiSettings)
        {
            _pricingSettings = pricingSettings;
            _searchGeneralSettings = searchGeneralSettings;
            _securitySettings = securitySettings;
            _catalogGeneralSettings = catalogGeneralSettings;
            _fuzzySearchSettings = fuzzySearchSettings;
            _sponsoredSearchSettings = sponsoredSearchSettings;
            _productListSettings = productListSettings;
            _searchSuggestionsSettings = searchSuggestionsSettings;
            _boostingSettings = boostingSettings;
            _storefrontApiSettings = storefrontApiSettings;
        }

        public int Order => 100;

        public RunProductSearchResult Execute(IUnitOfWork unitOfWork, RunProductSearchParameter parameter, RunProductSearchResult result)
        {
            // This is an exact, case-sensitive comparison, so any other Service value, including
            // "RealTime", leaves UsingListPrice false.
            result.UsingListPrice = _pricingSettings.Service == "List Price";
            result.CanSortByPrice = CanSortByPrice(parameter);
            // Price facets need both list pricing and the product list's ShowPriceFilter. For
            // example, Service "RealTime" gives false whatever ShowPriceFilter says.
            result.PriceFacetingEnabled = result.UsingListPrice && _productListSettings.ShowPriceFilter;
            result.CatalogGeneralSettings = _catalogGeneralSettings;
            result.FuzzySearchSettings = _fuzzySearchSettings;
            result.SearchGeneralSettings = _searchGeneralSettings;
            result.SearchSuggestionsSettings = _searchSuggestionsSettings;
            result.SponsoredSearchSettings = _sponsoredSearchSettings;
            result.BoostingSettings = _boostingSettings;
            result.StorefrontApiSettings = _storefrontApiSettings;

            return result;
        }

        /// <summary>
        /// Example: Service "RealTime" with AllowSortByRealTimePrice true and a signed-in user
        /// returns true. The same request from an anonymous user under SignInRequiredToBrowse
        /// returns false at the second check.
        /// </summary>
        private bool CanSortByPrice(RunProductSearchParameter parameter)
        {
            if (IsRealTimePricingAndSortByRealTimePriceIsNotAllowed(parameter.ProductSearchParameter))
            {
                return false;
            }

            if (UserIsNotSignedIn(parameter) && SignInIsRequiredToSeePrices())
            {
                return false;
            }

            return true;
        }

        private bool IsRealTimePricingAndSortByRealTimePriceIsNotAllowed(Jalnotec.Core.Plugins.Search.ProductSearchParameter productSearchParameter)
        {
            if (IsRealTimePricing())
            {
                // A null ProductSearchParameter counts as not allowed, so under real-time pricing,
                // price sorting is blocked unless the request explicitly opts in.
                return !(productSearchParameter?.AllowSortByRealTimePrice ?? false);
            }

            // With any pricing service other than "RealTime", this check never blocks sorting.
            return false;
        }

        private bool IsRealTimePricing()
        {
            return _pricingSettings.Service == "RealTime";
        }

        private bool UserIsNotSignedIn(RunProductSearchParameter parameter)
        {
            // Signed-in status is judged only by whether the site context carries a user profile.
            return parameter.SiteContext.UserProfileDto is null;
        }

        private bool SignInIsRequiredToSeePrices()
        {
            // Prices count as hidden from anonymous users in two cases: when sign-in is required to
            // browse, and when it is required to see prices.
            var storefrontAccess = _securitySettings.StorefrontAccess;
            return storefrontAccess == StorefrontAccess.SignInRequiredToBrowse ||
                   storefrontAccess == StorefrontAccess.SignInRequiredToAddToCartOrSeePrices;
        }
    }
}
