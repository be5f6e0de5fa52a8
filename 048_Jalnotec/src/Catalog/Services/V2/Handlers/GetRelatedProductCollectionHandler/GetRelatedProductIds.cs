/*
 * Works out which products related to a given product under a named relationship may be shown, and
 * which of them fall on the requested page. The ids are read in batches. Each batch adds all of
 * its ids to AllRelatedProductIds and its visible ones to VisibleRelatedProductIds, and reading
 * stops once there are enough visible ids for the page. The visible list is then sorted back into
 * relationship order, paged, and handed to the next handler, which loads the products.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetRelatedProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Collects visible related product ids in batches, stopping once the requested page is
    /// filled, then pages and orders them by relationship order.
    /// </summary>
    [DependencyName(nameof(GetRelatedProductIds))]
    public sealed class GetRelatedProductIds
        : HandlerBase<GetRelatedProductCollectionParameter, GetRelatedProductCollectionResult>
    {
        /// <summary>
        /// Number of ids sent to the search provider at a time: 250 related products are read as
        /// batches of 100, 100 and 50, unless the page fills sooner.
        /// </summary>
        private const int BatchSize = 100;

        private readonly IProductSearchProvider productSearchProvider;
        private readonly StorefrontApiSettings storefrontApiSettings;
        private readonly CatalogGeneralSettings catalogGeneralSettings;

        public GetRelatedProductIds(IProductSearchProvider productSearchProvider, StorefrontApiSettings storefrontApiSettings, CatalogGeneralSettings catalogGeneralSettings)
        {
            this.productSearchProvider = productSearchProvider;
            this.storefrontApiSettings = storefrontApiSettings;
            this.catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 600;

        public override GetRelatedProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetRelatedProductCollectionParameter parameter,
            GetRelatedProductCollectionResult result)
        {
            parameter.DefaultPageSize = this.storefrontApiSettings.DefaultPageSize;
            // The catalog setting overrides the requested page size. When it yields null the
            // storefront default applies, so PageSize always has a value for the stop check below.
            parameter.PageSize = this.catalogGeneralSettings.GetProductsApiPageSize(parameter.PageSize) ?? this.storefrontApiSettings.DefaultPageSize;

            // Filters by the product and by relationship name. AsEnumerable makes the batching run
            // in memory over the query's rows.
            foreach (var relatedProducts in unitOfWork.GetRepository<ProductRelatedProduct>().GetTableAsNoTracking().Where(o => o.ProductId == parameter.ProductId).Where(o => o.SystemListValue.Name == parameter.Relationship).Select(o => o.RelatedProduct).AsEnumerable().Batch(BatchSize).Select(o => o.ToList()))
            {
                var relatedProductIds = relatedProducts.Select(o => o.Id).ToList();

                // Every id in the batch goes into AllRelatedProductIds, visible or not, because
                // its positions later define the sort order.
                result.AllRelatedProductIds.AddRange(relatedProductIds);

                var visibleRelatedProductIds = this.productSearchProvider.GetVisibleProducts(relatedProductIds);

                result.VisibleRelatedProductIds.AddRange(visibleRelatedProductIds);

                // A hidden style child still counts as visible when its style parent is visible;
                // a child already found visible itself is not added again.
                var styledParentIds = relatedProducts.Where(o => o.StyleParentId.HasValue)
                    .Select(
                        o =>
                        o.StyleParentId.Value).Distinct().ToList();

                var visibleStyledParentProductIds =
                    this.productSearchProvider.GetVisibleProducts(
                        styledParentIds);

                var visibleStyledChildProductIds =
                    relatedProducts.Where(
                            o =>
                            o.StyleParentId.HasValue && visibleStyledParentProductIds.Contains(
                                o.StyleParentId.Value))
                        .Select(o => o.Id).Where(o => !visibleRelatedProductIds.Contains(o)).ToList();

                result.VisibleRelatedProductIds.AddRange(visibleStyledChildProductIds);

                // Stops after the batch that fills the requested page, e.g. 30 ids for page 3 with
                // size 10.
                if (result.VisibleRelatedProductIds.Count >= (parameter.Page ?? 1) * parameter.PageSize)
                {
                    break;
                }
            }

            // With no visible ids the chain ends here, so no products are loaded.
            if (!result.VisibleRelatedProductIds.Any())
            {
                return result;
            }

            // Within a batch, self-visible ids are added before style children, so sorting by
            // position in AllRelatedProductIds restores relationship order. For related [A, B],
            // where only B and A's style parent are visible, [B, A] becomes [A, B]. Only the
            // requested page is kept.
            result.VisibleRelatedProductIds =
                this.ApplyPaging(
                        unitOfWork,
                        parameter,
                        result,
                        result.VisibleRelatedProductIds.OrderBy(o => result.AllRelatedProductIds.IndexOf(o))
                            .AsQueryable()).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
