/*
 * Copies the requested website's id, name, base URL, currency code and live language codes onto
 * the result for the later pipes. The currency comes from ProductRecommendationSettings when that
 * is set, and otherwise from the website's default currency.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Repositories.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetProductRssFeed
{
    public sealed class PopulateCurrentWebsiteFields : IPipe<GetProductRssFeedParameter, GetProductRssFeedResult>
    {
        /// <summary>
        /// Lazy, so the website utilities are resolved only when Execute reads Value.
        /// </summary>
        private readonly System.Lazy<IWebsiteUtilities> websiteUtilities;
        private readonly ProductRecommendationSettings productRecommendationSettings;

        public PopulateCurrentWebsiteFields(
            System.Lazy<IWebsiteUtilities> websiteUtilities,
            ProductRecommendationSettings productRecommendationSettings)
        {
            this.websiteUtilities = websiteUtilities;
            this.productRecommendationSettings = productRecommendationSettings;
        }

        /// <summary>
        /// Order 400: CurrentWebsiteId, set here, is the filter value for the queries in
        /// LoadProducts (500) and LoadAttributes (600).
        /// </summary>
        public int Order
        {
            get { return 400; }
        }
        
        public GetProductRssFeedResult Execute(IUnitOfWork unitOfWork, GetProductRssFeedParameter parameter, GetProductRssFeedResult result)
        {
            result.CurrentWebsiteId = parameter.Website.Id;
            result.CurrentWebsiteName = parameter.Website.Name;
            // The URL is built with empty path and query parts, then "/" is trimmed from both
            // ends, so a string ending in a slash loses it.
            result.CurrentWebsiteUrl = websiteUtilities.Value.GenerateUriWithDefaultDomain(parameter.Website, string.Empty, string.Empty).ToString().Trim('/');
            result.CurrentWebsiteCurrency = productRecommendationSettings.DefaultWebsiteCurrency;

            // When the setting is blank, the code falls back to the currency repository's default
            // for this website and reads CurrencyCode straight from what GetDefault returns.
            if (result.CurrentWebsiteCurrency.IsBlank())
            {
                result.CurrentWebsiteCurrency = unitOfWork.GetTypedRepository<ICurrencyRepository>().GetDefault(parameter.Website.Id).CurrencyCode;
            }

#pragma warning disable CA1310 // Specify StringComparison
#pragma warning disable CA1862 // Use the 'StringComparison' method overloads to perform case-insensitive string comparisons
            // Only languages marked IsLive contribute, giving one code per live WebsiteLanguage in
            // the collection's order.
            result.CurrentWebsiteLocations = parameter.Website.WebsiteLanguages.Where(x => x.IsLive).Select(o => o.Language.LanguageCode).ToList();
#pragma warning restore CA1862 // Use the 'StringComparison' method overloads to perform case-insensitive string comparisons
#pragma warning restore CA1310 // Specify StringComparison
            return result;
        }
    }
}
