/*
 * Records a product view when the widget setting is on and an ERP number is given. It builds a
 * list headed by that number, stamped with the current time. The previously stored entries follow,
 * minus any with the same number ignoring case, and the list is capped at the configured maximum
 * and serialized to JSON. The same JSON goes into a cookie that expires after the retention days.
 * For a signed-in shopper whose profile is found, it also goes onto the stored profile and the
 * context's profile copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Data.Entities;
using Newtonsoft.Json;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.AddToRecentlyViewedProducts
{
    /// <summary>
    /// Puts the viewed ERP number first, at the current time, in the recently viewed list that
    /// GetRecentlyViewedProducts reads (the "RecentlyViewedProducts" cookie, and the signed-in
    /// shopper's profile). Written from its callers and that reader.
    /// </summary>
    public sealed class AddToRecentlyViewedProducts : IPipe<AddToRecentlyViewedProductsParameter, AddToRecentlyViewedProductsResult>
    {
        private readonly WidgetsSettings widgetSettings;
        private readonly ICookieManager cookieManager;
        /// <summary>
        /// Lazy, so the catalog pipeline is resolved only on first Value access, which happens only
        /// past the early return.
        /// </summary>
        private readonly Lazy<ICatalogPipeline> catalogPipeline;

        public AddToRecentlyViewedProducts(WidgetsSettings widgetSettings, ICookieManager cookieManager, Lazy<ICatalogPipeline> catalogPipeline)
        {
            this.widgetSettings = widgetSettings;
            this.cookieManager = cookieManager;
            this.catalogPipeline = catalogPipeline;
        }

        public int Order => 100;

        public AddToRecentlyViewedProductsResult Execute(IUnitOfWork unitOfWork, AddToRecentlyViewedProductsParameter parameter, AddToRecentlyViewedProductsResult result)
        {
            if (!this.widgetSettings.RecentlyViewedEnabled || parameter.ErpNumber.IsBlank())
            {
                return result;
            }

            var now = DateTimeProvider.Current.Now;
            // For example, with stored [B, A, C], a maximum of 3 and a view of "a", the result is
            // [a, B, C]. The old A is dropped by the case-insensitive match, and the new entry
            // keeps the caller's casing.
            var products = new List<KeyValuePair<string, DateTimeOffset>> { new KeyValuePair<string, DateTimeOffset>(parameter.ErpNumber, now) };
            products.AddRange(this.catalogPipeline.Value.GetRecentlyViewedProducts(new GetRecentlyViewedProductsParameter()).Products
                .Where(o => !o.Key.EqualsIgnoreCase(parameter.ErpNumber)));
            // A maximum of 0 or less makes Take yield nothing, so an empty array is written.
            var payload = JsonConvert.SerializeObject(products.Take(this.widgetSettings.RecentlyViewedMaxProducts).ToArray());

            this.cookieManager.Add("RecentlyViewedProducts", payload, now.AddDays(this.widgetSettings.RecentlyViewedRetentionDays));
            var userProfileDto = SiteContext.Current.UserProfileDto;
            if (userProfileDto != null)
            {
                // If the profile id no longer resolves, neither profile copy is updated, although
                // the cookie has already been written.
                var userProfile = unitOfWork.GetRepository<UserProfile>().Get(userProfileDto.Id);
                if (userProfile != null)
                {
                    userProfile.RecentlyViewedProducts = payload;
                    userProfileDto.RecentlyViewedProducts = payload;
                }
            }

            return result;
        }
    }
}
