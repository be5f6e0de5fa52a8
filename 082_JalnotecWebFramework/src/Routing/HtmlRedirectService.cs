/*
 * Finds the configured HTML redirect for an incoming URI by looking up the URI's full text in a
 * dictionary of all redirect rows, keyed by old URL. The dictionary is built from the repository
 * and handed to the cache manager under one fixed key, with a five-minute span.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Data.Entities;

namespace Jalnotec.WebFramework.Routing
{
    public class HtmlRedirectService
    {
        protected readonly ICacheManager CacheManager;

        public HtmlRedirectService(ICacheManager cacheManager)
        {
            this.CacheManager = cacheManager;
        }

        public HtmlRedirect GetByUri(Uri uri)
        {
            Dictionary<string, HtmlRedirect> redirects = this.CacheManager.Get<Dictionary<string, HtmlRedirect>>("HtmlRedirectDictionary", () =>
            {
                // Keys compare ignoring case, so /Old and /old reach the same entry. When several
                // rows share an OldUrl, the first one read is kept and the rest are dropped.
                Dictionary<string, HtmlRedirect> redirectDictionary = new Dictionary<string, HtmlRedirect>(StringComparer.OrdinalIgnoreCase);
                foreach (HtmlRedirect htmlRedirect in DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork().GetRepository<HtmlRedirect>().GetTable().ToList())
                {
                    if (!redirectDictionary.ContainsKey(htmlRedirect.OldUrl))
                    {
                        redirectDictionary.Add(htmlRedirect.OldUrl, htmlRedirect);
                    }
                }
                return redirectDictionary;
            }, TimeSpan.FromMinutes(5));

            HtmlRedirect foundRedirect = null;
            // The whole URI string, including scheme, host and any query, is the key. No match
            // leaves foundRedirect null, which is what gets returned.
            redirects.TryGetValue(uri.ToString(), out foundRedirect);
            return foundRedirect;
        }
    }
}
