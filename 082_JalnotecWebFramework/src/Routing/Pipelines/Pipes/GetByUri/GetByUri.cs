/*
 * A pipeline step with Order 100 that looks up an HTML redirect for the request URI. The redirects
 * come from a dictionary cached for five minutes under "HtmlRedirectDictionary". A match is stored
 * on the result, and the same result object is always returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.WebFramework.Routing.Pipelines.Parameters;
using Jalnotec.WebFramework.Routing.Pipelines.Results;

namespace Jalnotec.WebFramework.Routing.Pipelines.Pipes.GetByUri
{
    public sealed class GetByUri : IPipe<GetByUriParameter, GetByUriResult>, IMultiInstanceDependency
    {
        private readonly ICacheManager cacheManager;

        public GetByUri(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public int Order => 100;

        public GetByUriResult Execute(IUnitOfWork unitOfWork, GetByUriParameter parameter, GetByUriResult result)
        {
            // On a cache miss the dictionary is built with the unit of work of the current call,
            // and the built dictionary is then shared by later calls until it expires.
            var redirectDictionary = this.cacheManager.Get(
                "HtmlRedirectDictionary",
                () => GetHtmlRedirectDictionary(unitOfWork),
                TimeSpan.FromMinutes(5));

            if (redirectDictionary.TryGetValue(parameter.Uri.ToString(), out var redirect) ||
                redirectDictionary.TryGetValue(parameter.Uri.LocalPath, out redirect))
            {
                result.HtmlRedirect = redirect;
            }

            return result;
        }

        internal static Dictionary<string, IHtmlRedirect> GetHtmlRedirectDictionary(IUnitOfWork unitOfWork)
        {
           // Old URLs are grouped ignoring case and only the first of each group is kept. For
           // example, "/Old" and "/old" become one entry instead of making ToDictionary throw.
           return unitOfWork.GetTypedRepository<IHtmlRedirectRepository>().GetCachedHtmlRedirects()
                .GroupBy(redirect => redirect.OldUrl, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key, group => group.First(), StringComparer.OrdinalIgnoreCase);
        }
    }
}
