/*
 * Finds products bought together with a given set of products, ranks them by summed weighted
 * score, and checks them for visibility in batches until a page is filled. Once a page is full,
 * later batches are not checked for visibility.
 */
namespace Jalnotec.Catalog.Services.V2.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    public class SharedFunctions
    {
        private const int BatchSize = 100;

        public static (List<Guid> MatchProductIds, List<Guid> ProductIds) GetAlsoPurchasedProductIds(IUnitOfWork unitOfWork, IProductSearchProvider productSearchProvider, ICollection<Guid> productIds, int pageSize)
        {
            var matchProductIds = new List<Guid>();
            var pagedIds = new List<Guid>();

            // Only rows whose source is one of the inputs and whose match is not count, so no
            // input is returned as its own match.
            var query = unitOfWork.GetRepository<ProductAlsoPurchasedWith>().GetTableAsNoTracking()
                .WhereContains(p => p.ProductId, productIds)
                .WhereNotContains(p => p.MatchProductId, productIds)
                .GroupBy(p => p.MatchProductId);

            var grouped = query
                .Select(p => new
                {
                    MatchProductId = p.Key,
                    WeightedScore = p.Sum(a => a.WeightedScore),
                })
                .OrderByDescending(p => p.WeightedScore)
                .Select(p => p.MatchProductId);

            // Example: pageSize 30 with 25 visible ids among the first 100 reads a second batch,
            // so matchProductIds holds up to 200 ids.
            foreach (var batch in grouped.AsEnumerable().Batch(BatchSize).Select(o => o.ToList()))
            {
                matchProductIds.AddRange(batch);
                pagedIds.AddRange(productSearchProvider.GetVisibleProducts(batch));

                // The check runs after a whole batch, so pagedIds can exceed pageSize.
                if (pagedIds.Count >= pageSize)
                {
                    break;
                }
            }

            return (matchProductIds, pagedIds);
        }
    }
}
