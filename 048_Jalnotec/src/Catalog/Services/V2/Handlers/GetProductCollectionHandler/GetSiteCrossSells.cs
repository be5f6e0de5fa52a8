/*
 * Replaces the requested product list with the website's active cross-sell products when
 * GetSiteCrossSells is asked for. It loads the current website's cross-sells whose activation
 * window covers the present time. It keeps those the product search provider reports as visible,
 * or whose style parent it reports as visible, and writes them to ProductIds in their original
 * order. With no products left, the chain stops and the result returns as it is.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("GetSiteCrossSells")]
    public sealed class GetSiteCrossSells : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        private readonly Lazy<IProductSearchProvider> _productSearchProvider;

        public GetSiteCrossSells(Lazy<IProductSearchProvider> productSearchProvider)
        {
            this._productSearchProvider = productSearchProvider;
        }

        public override int Order => 1400;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            // Requests that do not ask for site cross-sells pass on untouched.
            if (!parameter.GetSiteCrossSells)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // A cross-sell counts as active when ActivateOn is strictly before now and
            // DeactivateOn, treated as unbounded when null, is after now.
            var crossSellWebsite =
                unitOfWork.GetRepository<Website>()
                    .GetTableAsNoTracking()
                    .Where(o => o.Id == parameter.SiteContext.WebsiteDto.Id)
                    .Include(o => o.CrossSells)
                    .SelectMany(o => o.CrossSells)
                    .Where(o => o.ActivateOn < DateTimeProvider.Current.Now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > DateTimeProvider.Current.Now)
                    .ToArray();

            // With no active cross-sells, ProductIds keeps whatever value the request already
            // carried.
            if (crossSellWebsite.Any())
            {
                var unfilteredProductIds = crossSellWebsite.Select(o => o.Id).ToList();
                var filteredProductIds = this._productSearchProvider.Value.GetVisibleProducts(unfilteredProductIds);

                // Variant products are also kept when their style parent is visible, even if the
                // provider did not return the variant itself. Distinct means each parent is
                // checked only once.
                var crossSellProductsWithStyleParent = crossSellWebsite.Where(o => o.StyleParentId.HasValue).ToList();
                var parentProductIds = crossSellProductsWithStyleParent.Select(o => o.StyleParentId!.Value).Distinct().ToList();
                var filteredParentProductIds = this._productSearchProvider.Value.GetVisibleProducts(parentProductIds);
                var filteredProductIdsWithParent =
                    crossSellProductsWithStyleParent.Where(o => filteredParentProductIds.Contains(o.StyleParentId!.Value)).Select(o => o.Id).ToList();

                filteredProductIds.AddRange(filteredProductIdsWithParent);

                // Filtering the unfiltered list keeps the cross-sell order. For example,
                // cross-sells A and B, where only A is visible but B's parent is, gives [A, B].
                parameter.ProductIds = unfilteredProductIds.Where(o => filteredProductIds.Contains(o)).ToList();
            }

            // An empty product list ends the chain here, returning the result without running the
            // later handlers.
            if (parameter.ProductIds.IsNullOrEmpty())
            {
                return result;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
