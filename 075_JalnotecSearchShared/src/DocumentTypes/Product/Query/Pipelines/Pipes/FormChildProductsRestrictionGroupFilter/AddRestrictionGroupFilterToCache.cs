/*
 * Stores a newly built child-product restriction group filter in the per-request cache, under the
 * key that GetRestrictionGroupFilterFromCache reads. Later runs with the same builder type,
 * bill-to and ship-to can then pick it up. Its Order of 700 is the highest among the shown pipes
 * for this parameter, so it follows CombineFilters.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Product.Query.Pipelines.Pipes.FormChildProductsRestrictionGroupFilter
{
	public sealed class AddRestrictionGroupFilterToCache : IPipe<FormChildProductsRestrictionGroupFilterParameter, FormChildProductsRestrictionGroupFilterResult>
	{
		/// <summary>
		/// Lazy, so the cache manager is resolved only when a non-null filter is actually stored.
		/// </summary>
		private readonly Lazy<IPerRequestCacheManager> perRequestCacheManager;

		public AddRestrictionGroupFilterToCache(Lazy<IPerRequestCacheManager> perRequestCacheManager)
		{
			this.perRequestCacheManager = perRequestCacheManager;
		}

		public int Order => 700;

		public FormChildProductsRestrictionGroupFilterResult Execute(
			IUnitOfWork unitOfWork,
			FormChildProductsRestrictionGroupFilterParameter parameter,
			FormChildProductsRestrictionGroupFilterResult result)
		{
			if (result.RestrictionGroupFilter == null)
			{
				return result;
			}

			perRequestCacheManager.Value.Add(
				GetRestrictionGroupFilterFromCache.GetRestrictionGroupFilterCacheKey(parameter),
				result.RestrictionGroupFilter
			);

			return result;
		}
	}
}
