/*
 * Finds products the caller asked for by ERP number that the search step did not return, and keeps
 * only those that are variants of a style parent. It stores the IDs of the visible, unrestricted
 * ones in result.AdditionalProductIds, where GetExpandedProductData loads and appends them. The
 * handler acts only for frequently or recently purchased requests and calls the next handler on
 * every path.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Core.Context;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("GetMissingVariants")]
    public sealed class GetMissingVariants : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly IProductUtilities productUtilities;
        private readonly IProductSearchProvider productSearchProvider;

        public GetMissingVariants(IProductUtilities productUtilities, IProductSearchProvider productSearchProvider)
        {
            this.productUtilities = productUtilities;
            this.productSearchProvider = productSearchProvider;
        }

        public override int Order => 1510;

        public override GetProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetProductCollectionParameter parameter,
            GetProductCollectionResult result)
        {
            // Other request types skip the variant lookup entirely.
            if (!parameter.GetFrequentlyPurchased && !parameter.GetRecentlyPurchased)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            // These are the requested ERP numbers minus those among the search hits, compared as
            // exact strings: requesting {X1, X2, X3} with X1 found leaves {X2, X3}. The sequence
            // is lazy, so it is enumerated again by Any and by the database filter.
            var productErpNumbers = parameter.ProductErpNumbers
                .Except(result.ProductSearchResult.Products.Select(x => x.ERPNumber));

            if (!productErpNumbers.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only variants, meaning rows with a StyleParentId, are loaded, so a missing product
            // without a parent is dropped.
            var missingProducts = unitOfWork.GetRepository<Product>()
                .GetTableAsNoTracking()
                .WhereContains(o => o.ErpNumber, productErpNumbers)
                .Where(x => x.StyleParentId != null)
                .ToList();

            if (!missingProducts.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }
            var styleProductIds = GetVisibleStyleProductIds(missingProducts);
            // This overwrites any earlier value. The list may be empty when every variant is
            // filtered out, and GetExpandedProductData then treats it like having no additional
            // IDs.
            result.AdditionalProductIds = styleProductIds;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        /// <summary>
        /// Restrictions are checked per variant against SiteContext.Current's bill-to, ship-to and
        /// user profile, while visibility is checked once per distinct parent. A variant is kept
        /// only if its parent is visible and the variant itself is not restricted.
        /// </summary>
        private List<Guid> GetVisibleStyleProductIds(List<Product> styleProductsToValidate)
        {
            var restrictedProductIds = this.productUtilities
                                           .GetRestrictedProductIds(styleProductsToValidate, SiteContext.Current.BillTo, SiteContext.Current.ShipTo, SiteContext.Current.UserProfileDto);

            var despiteRestrictedStyleParentProductIds = styleProductsToValidate.Select(o => o.StyleParentId.Value)
                .Distinct().ToList();
            var despiteRestrictedVisibleStyleParentProductIds = this.productSearchProvider.GetVisibleProducts(despiteRestrictedStyleParentProductIds);

            return styleProductsToValidate
                .Where(o => despiteRestrictedVisibleStyleParentProductIds.Contains(o.StyleParentId.Value) && !restrictedProductIds.Contains(o.Id))
                .Select(o => o.Id).ToList();
        }
    }
}
