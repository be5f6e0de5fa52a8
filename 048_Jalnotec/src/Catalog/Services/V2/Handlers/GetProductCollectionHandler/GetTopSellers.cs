/*
 * Fills ProductIds with the website's top-selling products when GetTopSellers is requested.
 * GetInitialValues works out the page size, the pool size and the optional brand, product line and
 * category filters. Execute then reads ProductTopSeller rows by descending weighted score in
 * batches, keeping the IDs the product search provider reports as visible until there are enough
 * to fill the pool. ApplyPoolSizeAndSort restores score order, trims to the pool and, when
 * randomized recommendations are enabled, shuffles before the page-size cut. With no visible top
 * sellers, the chain stops and the result returns as it is.
 */
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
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
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetTopSellers")]
    public sealed class GetTopSellers : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<IProductSearchProvider> _productSearchProvider;
        private readonly Lazy<StorefrontApiSettings> _storefrontApiSettings;
        private readonly Lazy<WidgetsSettings> _widgetSettings;
        private readonly Lazy<CatalogGeneralSettings> _catalogGeneralSettings;

        public GetTopSellers(
            Lazy<IProductSearchProvider> productSearchProvider,
            Lazy<StorefrontApiSettings> storefrontApiSettings,
            Lazy<WidgetsSettings> widgetSettings,
            Lazy<CatalogGeneralSettings> catalogGeneralSettings)
        {
            this._productSearchProvider = productSearchProvider;
            this._storefrontApiSettings = storefrontApiSettings;
            this._widgetSettings = widgetSettings;
            _catalogGeneralSettings = catalogGeneralSettings;
        }

        public override int Order => 1300;
        /// <summary>
        /// Number of product IDs sent to GetVisibleProducts per call while scanning top sellers.
        /// </summary>
        private const int BatchSize = 100;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            // Requests that do not ask for top sellers pass on untouched.
            if (!parameter.GetTopSellers)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var (pageSize, poolSize, allTopSellerProductIds, visibleTopSellerProductIds, categoryIds, brandId, productLineId) = this.GetInitialValues(unitOfWork, parameter);

            // The query is only composed here, and the optional filters below are added to it
            // before it is enumerated in the loop.
            var topSellers = unitOfWork.GetRepository<ProductTopSeller>()
                .GetTableAsNoTracking()                
                .Where(o => o.WebsiteId == parameter.SiteContext.WebsiteDto.Id);

            // Only the first requested brand and product line are used as filters, as chosen in
            // GetInitialValues.
            if (brandId.HasValue)
            {
                topSellers = topSellers.Where(o => o.Product.BrandId == brandId);
            }

            if (productLineId.HasValue)
            {
                topSellers = topSellers.Where(o => o.Product.ProductLineId == productLineId);
            }

            // An empty category list means no category filter at all.
            if (categoryIds.Any())
            {
                topSellers = topSellers.Where(o => categoryIds.Contains(o.CategoryId));
            }
            
            // Distinct works on product and score pairs, so a product ranked with different scores
            // in several categories can appear more than once. Example: with a pool size of 12,
            // the first batch of 100 yields 8 visible IDs and the second yields 30, so scanning
            // stops after two batches with 38 visible IDs.
            foreach (var topSellerProductsIds in topSellers
                         .Select(o => new { o.ProductId, o.WeightedScore })
                         .Distinct()
                         .OrderByDescending(o => o.WeightedScore)
                         .Select(o => o.ProductId)
                         .AsEnumerable()
                         .Batch(BatchSize, o => o.ToList()))
            {
                // Every scanned ID is kept in score order, so ApplyPoolSizeAndSort can rank the
                // visible ones against it.
                allTopSellerProductIds.AddRange(topSellerProductsIds);

                visibleTopSellerProductIds.AddRange(this._productSearchProvider.Value.GetVisibleProducts(topSellerProductsIds));

                // Visible IDs can exceed poolSize after the last batch. The surplus is trimmed in
                // ApplyPoolSizeAndSort.
                if (visibleTopSellerProductIds.Count >= poolSize)
                {
                    break;
                }
            }

            // With no visible top sellers, the result returns without running the later handlers.
            if (visibleTopSellerProductIds.IsNullOrEmpty())
            {
                return result;
            }

            // Example: a pool of 20 and a page size of 8 with randomization on picks 8 random IDs
            // from the 20 highest-scoring visible ones. With it off, the pool equals the page size
            // and the top 8 are returned.
            parameter.ProductIds = this.ApplyPoolSizeAndSort(visibleTopSellerProductIds, allTopSellerProductIds, poolSize).Take(pageSize).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Returns new empty lists for the scan to fill, together with the sizes and filters
        /// Execute needs.
        /// </summary>
        internal (int PageSize, int PoolSize, List<Guid> AllTopSellerProductIds, List<Guid> VisibleTopSellerProductIds, List<Guid> CategoryIds, Guid? BrandId, Guid? ProductLineId) GetInitialValues(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter)
        {
            // Page size comes from the catalog setting for the requested size, then the request's
            // DefaultPageSize, then the storefront API default.
            var pageSize = this._catalogGeneralSettings.Value.GetProductsApiPageSize(parameter.PageSize) ?? parameter.DefaultPageSize ?? this._storefrontApiSettings.Value.DefaultPageSize;
            // The pool differs from the page size only when randomized recommendations are on.
            var poolSize = this._widgetSettings.Value.EnableRandomizedDynamicProductRecommendations
                ? this._widgetSettings.Value.ProductPoolForRandomizedDynamicProductRecommendations
                : pageSize;

            var allTopSellerProductIds = new List<Guid>();
            var visibleTopSellerProductIds = new List<Guid>();

            var categoryIds = GetCategoryIds(unitOfWork, parameter);

            // A null or empty list gives no filter; otherwise only its first element is used. The
            // ?? operator binds tighter than the conditional operator, so the null check applies
            // to the whole test.
            var brandId = parameter.BrandIds?.IsEmpty() ?? true ? (Guid?)null : parameter.BrandIds.First();
            var productLineId = parameter.ProductLineIds?.IsEmpty() ?? true ? (Guid?)null : parameter.ProductLineIds.First();

            return (pageSize, poolSize, allTopSellerProductIds, visibleTopSellerProductIds, categoryIds, brandId, productLineId);
        }

        /// <summary>
        /// Combines the explicitly requested category IDs with every category linked to the
        /// requested personas. Duplicates are not removed, which does not change the Contains
        /// filter.
        /// </summary>
        private static List<Guid> GetCategoryIds(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter)
        {
            var categoryIds = parameter.TopSellersCategoryIds?.ToList() ?? new List<Guid>();
            if (!parameter.TopSellersPersonaIds.IsNullOrEmpty())
            {
                categoryIds.AddRange(unitOfWork.GetRepository<Persona>()
                .GetTableAsNoTracking()
                .WhereContains(p => p.Id, parameter.TopSellersPersonaIds)
                .SelectMany(p => p.Categories.Select(q => q.Id)));
            }
            return categoryIds;
        }

        internal IEnumerable<Guid> ApplyPoolSizeAndSort(
            List<Guid> visibleTopSellerProductIds,
            List<Guid> allTopSellerProductIds,
            int poolSize)
        {
            // Sorting by position in allTopSellerProductIds puts the visible IDs back into
            // descending score order, whatever order GetVisibleProducts returned them in. A
            // repeated ID is ranked by its first occurrence.
            visibleTopSellerProductIds = visibleTopSellerProductIds
                .OrderBy(allTopSellerProductIds.IndexOf)
                .Take(poolSize).ToList();

            if (this._widgetSettings.Value.EnableRandomizedDynamicProductRecommendations)
            {
                // Ordering by a random key shuffles the pool, so the later page-size cut picks a
                // random subset.
                var random = new Random();
                visibleTopSellerProductIds = visibleTopSellerProductIds.OrderBy(o => random.Next()).ToList();
            }
            return visibleTopSellerProductIds;
        }
    }
}
