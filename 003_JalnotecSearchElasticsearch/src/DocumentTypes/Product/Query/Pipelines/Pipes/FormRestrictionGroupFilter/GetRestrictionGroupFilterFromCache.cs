/*
 * Looks up a restriction group filter already built in this request for the same bill-to and
 * ship-to. On a hit, it sets the filter on the result and flags ExitPipeline.
 * AddRestrictionGroupFilterToCache writes under the same key, so both sides share the key format
 * through the static method here.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Results;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    
    public sealed class GetRestrictionGroupFilterFromCache : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public GetRestrictionGroupFilterFromCache(IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        public int Order
        {
            get { return 100; }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // A miss leaves RestrictionGroupFilter null and ExitPipeline unset, leaving the filter
            // for later pipes to build.
            result.RestrictionGroupFilter = perRequestCacheManager.Get<QueryContainer>(GetRestrictionGroupFilterCacheKey(parameter));
            if (result.RestrictionGroupFilter != null)
            {
                result.ExitPipeline = true;
            }

            return result;
        }

        public static string GetRestrictionGroupFilterCacheKey(FormRestrictionGroupFilterParameter parameter)
        {
            // Each ${...} puts a literal dollar sign before the id, and a missing customer gives
            // an empty segment; for example, with no bill-to and no ship-to the key ends in _$_$.
            return $"SearchProvider_RestrictionGroupFilter_${parameter.SiteContext.BillTo?.Id}_${parameter.SiteContext.ShipTo?.Id}";
        }
    }
}
