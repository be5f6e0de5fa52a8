/*
 * Second step of the also-purchased pipeline: it loads product data for the visible ids through
 * the product service, restores the ranking of the full also-purchased list, and fixes the sort
 * order before passing on. A failing product lookup ends the chain with its error.
 */
using System;
using System.Linq;
using Jalnotec.Catalog.Services.V2;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetAlsoPurchasedCollectionHandler
{
    [DependencyName("GetAlsoPurchasedCollection")]
    public sealed class GetAlsoPurchasedCollection : HandlerBase<GetAlsoPurchasedCollectionParameter, GetAlsoPurchasedCollectionResult>
    {
        private readonly IProductService productService;

        public GetAlsoPurchasedCollection(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 600;

        public override GetAlsoPurchasedCollectionResult Execute(IUnitOfWork unitOfWork, GetAlsoPurchasedCollectionParameter parameter, GetAlsoPurchasedCollectionResult result)
        {
            // With no ids to load, the result goes on with no product dtos set here.
            if (!result.VisibleAlsoPurchasedProductIds.Any())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var productCollectionParameter = new GetProductCollectionParameter(parameter.SiteContext, result.VisibleAlsoPurchasedProductIds, parameter.PageSize, parameter.ExpandTokens, parameter.IncludeAttributeTokens);
            var productCollectionResult = this.productService.GetProductCollection(productCollectionParameter);
            if (productCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, productCollectionResult.SubCode, productCollectionResult.Message);
            }

            // Products are reordered by their index in the full id list rather than kept in the
            // service's order; for ids C, A, B and returned products A, B, C the result is C, A,
            // B.
            result.ProductDtos = productCollectionResult.ProductDtos.OrderBy(o => result.AllAlsoPurchasedProductIds.IndexOf(o.Id)).ToList();
            result.SortOrder = "1";
            // The sort order is fixed to "1" and only sort options of that sort type are kept, so
            // the options offered match the applied order.
            result.SortOptions = productCollectionResult.SortOptions.Where(o => o.SortType.EqualsIgnoreCase("1")).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
