/*
 * Looks up an already built restriction group filter in the per-request cache and puts it on the
 * result. The cache key is made by the public static GetRestrictionGroupFilterCacheKey, so code
 * that stores the filter can build a matching key. At Order 100 this pipe has the lowest Order in
 * its group.
 */
#nullable disable
namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormRestrictionGroupFilter
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
    using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;
    using Jalnotec.Search.Shared.Fields;

    public sealed class GetRestrictionGroupFilterFromCache : IPipe<FormRestrictionGroupFilterParameter, FormRestrictionGroupFilterResult>
    {
        private readonly IPerRequestCacheManager _perRequestCacheManager;

        public GetRestrictionGroupFilterFromCache(IPerRequestCacheManager perRequestCacheManager)
        {
            this._perRequestCacheManager = perRequestCacheManager;
        }

        public int Order
        {
            get
            {
                return 100;
            }
        }

        public FormRestrictionGroupFilterResult Execute(IUnitOfWork unitOfWork, FormRestrictionGroupFilterParameter parameter, FormRestrictionGroupFilterResult result)
        {
            // A miss leaves RestrictionGroupFilter null, and ExitPipeline stays as it was.
            result.RestrictionGroupFilter = this._perRequestCacheManager.Get<SearchQuery>(GetRestrictionGroupFilterCacheKey(parameter));
            if (result.RestrictionGroupFilter != null)
            {
                result.ExitPipeline = true;
            }

            return result;
        }

        /// <summary>
        /// The key is built from the query builder's runtime type name plus the bill-to and ship-to
        /// ids. A null BillTo or ShipTo makes that segment empty, because ?. yields null and
        /// interpolation writes null as an empty string.
        /// </summary>
        public static string GetRestrictionGroupFilterCacheKey(FormRestrictionGroupFilterParameter parameter)
        {
            return $"SearchProvider_RestrictionGroupFilter_${parameter.SearchQueryBuilder.GetType().Name}_${parameter.SiteContext.BillTo?.Id}_${parameter.SiteContext.ShipTo?.Id}";
        }
    }
}
