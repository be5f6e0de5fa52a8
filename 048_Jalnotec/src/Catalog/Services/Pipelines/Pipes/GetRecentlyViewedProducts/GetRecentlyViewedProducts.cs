/*
 * Returns the visitor's recently viewed entries as string keys with timestamps, read from the
 * RecentlyViewedProducts cookie and, when there is a user profile, merged with the list stored on
 * that profile. Both sources hold a JSON array of key/value pairs, and when they differ each key
 * keeps its latest timestamp. The list is then cut to the retention window, sorted newest first,
 * capped at the configured maximum and stored in result.Products. When the widget setting is off,
 * the result is returned unchanged.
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
using Newtonsoft.Json;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetRecentlyViewedProducts
{
    public sealed class GetRecentlyViewedProducts : IPipe<GetRecentlyViewedProductsParameter, GetRecentlyViewedProductsResult>
    {
        private readonly WidgetsSettings widgetSettings;
        private readonly ICookieManager cookieManager;

        public GetRecentlyViewedProducts(WidgetsSettings widgetSettings, ICookieManager cookieManager)
        {
            this.widgetSettings = widgetSettings;
            this.cookieManager = cookieManager;
        }

        public int Order => 100;

        public GetRecentlyViewedProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetRecentlyViewedProductsParameter parameter,
            GetRecentlyViewedProductsResult result)
        {
            if (!this.widgetSettings.RecentlyViewedEnabled)
            {
                return result;
            }

            var browserCookiePayload = this.cookieManager.Get("RecentlyViewedProducts") ?? string.Empty;
            var userProfilePayload = SiteContext.Current.UserProfileDto?.RecentlyViewedProducts ?? string.Empty;

            List<KeyValuePair<string, DateTimeOffset>> combinedPayload;
            try
            {
                // A merge is only needed when a profile exists and its stored text differs from
                // the cookie. If the text is equal or there is no profile, the cookie alone is the
                // full list. Union drops pairs that are exact duplicates, and grouping by key then
                // keeps the newest timestamp. For example, key A at 10:00 in the cookie and A at
                // 12:00 on the profile becomes A at 12:00.
                if (SiteContext.Current.UserProfileDto != null && browserCookiePayload != userProfilePayload)
                {
                    var browserPayload = JsonConvert.DeserializeObject<KeyValuePair<string, DateTimeOffset>[]>(browserCookiePayload)?.ToList() ??
                                         new List<KeyValuePair<string, DateTimeOffset>>();
                    var userPayload = JsonConvert.DeserializeObject<KeyValuePair<string, DateTimeOffset>[]>(userProfilePayload)?.ToList() ??
                                      new List<KeyValuePair<string, DateTimeOffset>>();

                    combinedPayload = browserPayload.Union(userPayload)
                        .GroupBy(o => o.Key)
                        .Select(o => new KeyValuePair<string, DateTimeOffset>(o.Key, o.OrderByDescending(x => x.Value).First().Value))
                        .ToList();
                }
                else
                {
                    combinedPayload = JsonConvert.DeserializeObject<KeyValuePair<string, DateTimeOffset>[]>(browserCookiePayload)?.ToList()
                                     ?? new List<KeyValuePair<string, DateTimeOffset>>();
                }
            }
            catch (JsonReaderException)
            {
                // Malformed JSON deletes the cookie so the bad value is not parsed again on later
                // requests, and the list starts empty.
                this.cookieManager.Remove("RecentlyViewedProducts");
                combinedPayload = new List<KeyValuePair<string, DateTimeOffset>>();
            }

            // Only entries strictly newer than now minus RetentionDays are kept. For example, with
            // 30 days and a maximum of 5, eight entries of which six fall inside the window give
            // the five newest of those six.
            var retentionDate = DateTimeProvider.Current.Now.AddDays(-this.widgetSettings.RecentlyViewedRetentionDays);
            result.Products = combinedPayload.Where(o => o.Value > retentionDate).OrderByDescending(o => o.Value).Take(this.widgetSettings.RecentlyViewedMaxProducts).ToList();

            return result;
        }
    }
}
