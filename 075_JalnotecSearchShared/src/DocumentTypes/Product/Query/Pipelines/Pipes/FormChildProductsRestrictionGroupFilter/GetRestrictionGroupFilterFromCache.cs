/*
 * Looks up a cached child-product restriction group filter and, on a hit, sets
 * RestrictionGroupFilter and ExitPipeline. Its Order of 100 is the lowest of the shown pipes for
 * this parameter. AddRestrictionGroupFilterToCache writes under the same key through the shared
 * static method.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class GetRestrictionGroupFilterFromCache : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		private readonly IPerRequestCacheManager perRequestCacheManager;

		public GetRestrictionGroupFilterFromCache(IPerRequestCacheManager perRequestCacheManager)
		{
			this.perRequestCacheManager = perRequestCacheManager;
		}

		public int Order => 100;

		public FormChildProductsRestrictionGroupFilterResult Execute(
			IUnitOfWork unitOfWork,
			FormChildProductsRestrictionGroupFilterParameter parameter,
			FormChildProductsRestrictionGroupFilterResult result)
		{
			result.RestrictionGroupFilter = perRequestCacheManager.Get<SearchQuery>(GetRestrictionGroupFilterCacheKey(parameter));

			if (result.RestrictionGroupFilter != null)
			{
				result.ExitPipeline = true;
			}

			return result;
		}

		/// <summary>
		/// The key varies by the query builder's runtime type name and by the bill-to and ship-to
		/// ids. A null BillTo or ShipTo adds empty text through the null-conditional operator, so
		/// all such calls share one key.
		/// </summary>
		public static string GetRestrictionGroupFilterCacheKey(FormChildProductsRestrictionGroupFilterParameter parameter)
		{
			return $"SearchProvider_RestrictionGroupFilter_ChildProducts_${parameter.SearchQueryBuilder.GetType().Name}_${parameter.SiteContext.BillTo?.Id}_${parameter.SiteContext.ShipTo?.Id}";
		}
	}
}
