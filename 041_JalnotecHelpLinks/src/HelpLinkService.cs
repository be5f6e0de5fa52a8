/*
 * Builds a query URL from the page context and returns the help links cached under that URL;
 * otherwise it downloads and deserializes them as JSON, caching only non-empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Newtonsoft.Json;

namespace Jalnotec.HelpLinks
{
    public class HelpLinkService : IHelpLinkService
    {
        protected readonly ICacheManager CacheManager;
        /// <summary>
        /// Static, so each newly constructed service overwrites this value for every instance.
        /// </summary>
        protected static string HelpLinksUrl { get; set; }

        public HelpLinkService(ICacheManager cacheManager)
        {
            this.CacheManager = cacheManager;
            HelpLinksUrl = AppSettingProvider.Current["HelpLinksUrl"] ?? "http://helplinks.example/";
        }

        public IEnumerable<HelpMenuLink> GetHelpLinks(string entity = null, string form = null, string url = null, ViewTypeEnum? viewType = null, string activeTab = null, string version = null)
        {
            if (HelpLinksUrl == null)
            {
                return new List<HelpMenuLink>();
            }

            // Null arguments become empty values, and viewType prints its enum name or nothing;
            // e.g. only entity "Order" gives
            // "?entity=Order&form=&url=&viewType=&activeTab=&version=".
            var helpLinkUrl = $"{HelpLinksUrl}?entity={Escape(entity)}&form={Escape(form)}&url={Escape(url)}&viewType={viewType}&activeTab={Escape(activeTab)}&version={Escape(version)}";

            // The whole URL is the cache key, so any differing argument gets its own entry.
            if (CacheManager.Contains(helpLinkUrl))
            {
                return CacheManager.Get<List<HelpMenuLink>>(helpLinkUrl);
            }

            try
            {
                using (var webClient = new WebClient())
                {
                    var result = JsonConvert.DeserializeObject<List<HelpMenuLink>>(webClient.DownloadString(helpLinkUrl));
                    // Null or empty responses are not cached, so the next identical call downloads
                    // again.
                    if (result != null && result.Any())
                    {
                        CacheManager.Add(helpLinkUrl, result);
                    }

                    return result ?? new List<HelpMenuLink>();
                }
            }
            catch (Exception exception) when (exception is WebException || exception is JsonException)
            {
                LogHelper.For(this).Error("Can't get help links for " + helpLinkUrl, exception);
            }

            return new List<HelpMenuLink>();
        }

        /// <summary>
        /// Escapes a query value and keeps "/" as it is, e.g. "orders?id=5/6" gives "orders%3Fid%3D5/6".
        /// </summary>
        private static string Escape(string value) => Uri.EscapeDataString(value ?? string.Empty).Replace("%2F", "/");
    }
}
