/*
 * Removes products the current customer may not see, unless the products came from search or
 * restrictions are off. Products without a style parent are checked with the search provider;
 * style children stay only if their parent is visible and they are not restricted for the current
 * bill-to, ship-to and user. The ordered ids are trimmed to match, and NotAllProductsAllowed
 * records whether anything was dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.CreateProductDtos
{
    public sealed class ProcessProductRestrictions : IPipe<CreateProductDtosParameter, CreateProductDtosResult>
    {
        /// <summary>
        /// Lazy, so neither service is created when the pipe returns early or a helper has no
        /// products to check.
        /// </summary>
        private Lazy<IProductSearchProvider> productSearchProvider;
        private Lazy<IProductUtilities> productUtilities;

        public ProcessProductRestrictions(Lazy<IProductSearchProvider> productSearchProvider, Lazy<IProductUtilities> productUtilities)
        {
            this.productSearchProvider = productSearchProvider;
            this.productUtilities = productUtilities;
        }

        public int Order => 300;

        public CreateProductDtosResult Execute(IUnitOfWork unitOfWork, CreateProductDtosParameter parameter, CreateProductDtosResult result)
        {
            if (parameter.FoundWithSearch || !parameter.EnforceRestrictions)
            {
                return result;
            }

            // Taken before filtering so the comparison below can tell whether anything was
            // removed.
            var productCount = result.Products.Count;
            result.Products = this.GetVisibleProducts(result);
            // Keeps the original order of ids while dropping hidden ones.
            result.ProductIdsInOrder = result.ProductIdsInOrder.Where(o => result.Products.Any(p => p.Id == o)).ToList();

            // An empty list becomes a not-found error except for cross-sell, configuration and
            // related-product requests, which get the empty result.
            if (result.Products.Count == 0 && !parameter.IsCrossSellsRequest && !parameter.IsConfigurationRequest && !parameter.IsRelatedProductsRequest)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.NotFound, MessageProvider.Current.Product_NotFound);
            }

            // E.g. 5 products with 2 hidden leaves 3 and sets this to true.
            result.NotAllProductsAllowed = productCount > result.Products.Count;

            return result;
        }

        internal List<Product> GetVisibleProducts(CreateProductDtosResult result)
        {
            var visibleProductIds = this.GetVisibleProductIds(result)
                .Concat(this.GetVisibleStyleProductIds(result))
                .ToList();

            return result.Products
                .Where(o => visibleProductIds.Contains(o.Id))
                .ToList();
        }

        internal List<Guid> GetVisibleProductIds(CreateProductDtosResult result)
        {
            var products = result.Products
                .Where(o => !o.StyleParentId.HasValue)
                .ToList();

            // The empty checks here and below skip the provider calls when a group has no
            // products.
            if (!products.Any())
            {
                return new List<Guid>();
            }

            return this.productSearchProvider.Value.GetVisibleProducts(products.Select(o => o.Id).ToList());
        }

        internal List<Guid> GetVisibleStyleProductIds(CreateProductDtosResult result)
        {
            var styleProducts = result.Products
                .Where(o => o.StyleParentId.HasValue)
                .ToList();

            if (!styleProducts.Any())
            {
                return new List<Guid>();
            }

            var restrictedStyleProductIds = this.productUtilities.Value.GetRestrictedProductIds(styleProducts, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto);

            var styleParentIds = styleProducts.Select(o => o.StyleParentId.Value).Distinct().ToList();
            var visibleStyleParentProductIds = this.productSearchProvider.Value.GetVisibleProducts(styleParentIds);

            // E.g. a child whose parent is visible but whose own id is restricted is dropped.
            return styleProducts
                .Where(o => visibleStyleParentProductIds.Contains(o.StyleParentId.Value) && !restrictedStyleProductIds.Contains(o.Id))
                .Select(o => o.Id)
                .ToList();
        }
    }
}
