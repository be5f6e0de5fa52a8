/*
 * Stores the finished restriction group filter in the per-request cache, so that
 * GetRestrictionGroupFilterFromCache can return it for later lookups with the same bill-to and
 * ship-to. Its Order, 1300, is the highest among these pipes, which places it after CombineFilters
 * (1200).
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class AddRestrictionGroupFilterToCache : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly Lazy<IPerRequestCacheManager> perRequestCacheManager;

        public AddRestrictionGroupFilterToCache(Lazy<IPerRequestCacheManager> perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public int Order
        {
            get { return 1300; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // With no filter there is nothing to cache, and the lazily injected cache manager is
            // never resolved.
            if (result.RestrictionGroupFilter == null)
            {
                return result;
            }

            // The key comes from the reader's static method, so the writer and the reader always
            // use the same key format.
            perRequestCacheManager.Value.Add(GetRestrictionGroupFilterFromCache.GetRestrictionGroupFilterCacheKey(parameter), result.RestrictionGroupFilter);

            return result;
        }
    }
}
