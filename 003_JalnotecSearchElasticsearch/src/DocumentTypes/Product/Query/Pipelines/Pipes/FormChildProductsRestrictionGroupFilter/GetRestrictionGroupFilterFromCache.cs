/*
 * Looks up a child-product restriction group filter already built during this request and sets
 * ExitPipeline on a hit. AddRestrictionGroupFilterToCache, at Order 700, stores filters under the
 * key made here.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
    public sealed class GetRestrictionGroupFilterFromCache : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
    {
        private readonly IPerRequestCacheManager _perRequestCacheManager;

        public GetRestrictionGroupFilterFromCache(IPerRequestCacheManager perRequestCacheManager)
        {
            _perRequestCacheManager = perRequestCacheManager;
        }

        public int Order => 100;

        public FormChildProductsRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormChildProductsRestrictionGroupFilterParameter parameter, FormChildProductsRestrictionGroupFilterResult result)
        {
            // On a miss, RestrictionGroupFilter stays null for the later pipes to build.
            result.RestrictionGroupFilter = _perRequestCacheManager.Get<QueryContainer>(GetRestrictionGroupFilterCacheKey(parameter));
            if (result.RestrictionGroupFilter != null)
            {
                result.ExitPipeline = true;
            }

            return result;
        }

        /// <summary>
        /// The key depends only on the BillTo and ShipTo ids, not on the restriction group id sets.
        /// Each id follows a literal $ in the key, and a missing BillTo or ShipTo adds nothing
        /// after its $, so with neither set the key ends in _$_$.
        /// </summary>
        public static string GetRestrictionGroupFilterCacheKey(FormChildProductsRestrictionGroupFilterParameter parameter)
        {
            return $"SearchProvider_RestrictionGroupFilter_ChildProducts_${parameter.SiteContext.BillTo?.Id}_${parameter.SiteContext.ShipTo?.Id}";
        }
    }
}
