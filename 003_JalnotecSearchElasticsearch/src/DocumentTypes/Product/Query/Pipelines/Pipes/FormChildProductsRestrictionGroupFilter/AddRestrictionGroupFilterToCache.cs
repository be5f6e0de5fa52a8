/*
 * Stores the finished child-product restriction group filter in the per-request cache under the
 * key that GetRestrictionGroupFilterFromCache reads at Order 100. A later run of this pipeline in
 * the same request can then take the cached filter.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class AddRestrictionGroupFilterToCache : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        /// <summary>
        /// Lazy, so the cache manager is resolved only when a filter is actually added.
        /// </summary>
        private readonly Lazy<IPerRequestCacheManager> _perRequestCacheManager;

        public AddRestrictionGroupFilterToCache(Lazy<IPerRequestCacheManager> perRequestCacheManager)
        {
            this._perRequestCacheManager = perRequestCacheManager;
        }

        public int Order => 700;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // A null filter is never cached, so the lookup at Order 100 keeps missing and the
            // filter is built again.
            if (result.RestrictionGroupFilter == null)
            {
                return result;
            }

            _perRequestCacheManager.Value.Add(GetRestrictionGroupFilterFromCache.GetRestrictionGroupFilterCacheKey(parameter), result.RestrictionGroupFilter);

            return result;
        }
    }
}
