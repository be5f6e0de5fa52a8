/*
 * Stores the restriction group filter built by the earlier pipes in the per-request cache, and
 * skips the store when no filter was formed. The key comes from
 * GetRestrictionGroupFilterFromCache, so the code that stores the filter and the code that reads
 * it use the same key for a given parameter.
 */
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

    public sealed class AddRestrictionGroupFilterToCache : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly IPerRequestCacheManager perRequestCacheManager;

        public AddRestrictionGroupFilterToCache(IPerRequestCacheManager perRequestCacheManager)
        {
            this.perRequestCacheManager = perRequestCacheManager;
        }

        /// <summary>
        /// Order 1300 is the highest among these pipes, so the filter is cached only after
        /// CombineFilters (1200) has had the chance to set it.
        /// </summary>
        public int Order => 1300;

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            if (result.RestrictionGroupFilter is null)
            {
                return result;
            }

            perRequestCacheManager.Add(GetRestrictionGroupFilterFromCache.GetRestrictionGroupFilterCacheKey(parameter), result.RestrictionGroupFilter);

            return result;
        }
    }
}
