/*
 * Fills result.ProductDtosPool with product ids in top-seller order, using the query and
 * MaxResults that GetQuery and SetMaxResults put on the result, so those pipes must have run
 * first. Ids are read in batches of 100, and each batch is passed through the search provider's
 * GetVisibleProducts; only the ids it returns are kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.GetTopSellerProducts
{
    public sealed class FormPool : IPipe<GetTopSellerProductsParameter, GetTopSellerProductsResult>
    {
        private const int BatchSize = 100;

        private readonly IProductSearchProvider productSearchProvider;
        private readonly WidgetsSettings widgetSettings;

        public FormPool(
            IProductSearchProvider productSearchProvider,
            WidgetsSettings widgetSettings)
        {
            this.productSearchProvider = productSearchProvider;
            this.widgetSettings = widgetSettings;
        }

        public int Order => 300;

        public GetTopSellerProductsResult Execute(
            IUnitOfWork unitOfWork,
            GetTopSellerProductsParameter parameter,
            GetTopSellerProductsResult result)
        {
            // When randomized recommendations are on and the caller has not disabled them, the
            // pool uses the configured pool size so SelectResults has more ids to shuffle.
            // Otherwise the pool size is just MaxResults.
            var poolSize = this.widgetSettings.EnableRandomizedDynamicProductRecommendations && !parameter.DisableRandom ? this.widgetSettings.ProductPoolForRandomizedDynamicProductRecommendations : result.MaxResults;
            var productIds = new List<Guid>();

            foreach (var productIdBatch in
                result.TopSellerProductIdsQuery.AsEnumerable()
                    .Batch(BatchSize)
                    .Select(o => o.ToList()))
            {
                // Sorting by IndexOf within the batch puts the returned ids back in the batch's
                // weighted-score order.
                productIds.AddRange(this.productSearchProvider.GetVisibleProducts(productIdBatch).OrderBy(o => productIdBatch.IndexOf(o)));

                // The check runs once per batch, so the pool can overshoot. With poolSize 10 and
                // 60 ids returned from the first batch, all 60 are kept, and SelectResults trims
                // them later.
                if (productIds.Count >= poolSize)
                {
                    break;
                }
            }

            result.ProductDtosPool = productIds.Select(o => new ProductDto {Id = o}).ToList();

            return result;
        }
    }
}
