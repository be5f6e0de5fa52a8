/*
 * Loads product details for the related ids chosen by GetRelatedProductIds, which has a lower
 * Order value and fills VisibleRelatedProductIds. It calls the product collection service with the
 * request's site, page size, expand and attribute tokens. It then restores relationship order and
 * narrows the sort options.
 */
namespace Jalnotec.Catalog.Services.V2.Handlers.GetRelatedProductCollectionHandler
{
    using System;
    using System.Linq;

    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetRelatedProductCollection))]
    public sealed class GetRelatedProductCollection
        : HandlerBase<GetRelatedProductCollectionParameter, GetRelatedProductCollectionResult>
    {
        private readonly IProductService productService;

        public GetRelatedProductCollection(IProductService productService)
        {
            this.productService = productService;
        }

        public override int Order => 700;

        public override GetRelatedProductCollectionResult Execute(
            IUnitOfWork unitOfWork,
            GetRelatedProductCollectionParameter parameter,
            GetRelatedProductCollectionResult result)
        {
            // With no visible ids the next handler still runs, but ProductDtos is left as it was.
            if (result.VisibleRelatedProductIds.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var getProductCollectionParameter = new GetProductCollectionParameter(
                parameter.SiteContext,
                result.VisibleRelatedProductIds,
                parameter.PageSize,
                parameter.ExpandTokens,
                parameter.IncludeAttributeTokens);

            var getProductCollectionResult = this.productService.GetProductCollection(getProductCollectionParameter);
            if (getProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
            }

            // The collection service's order is replaced by each product's position in
            // AllRelatedProductIds: for ids [X, Y, Z] and returned products Z, X, the list becomes
            // X, Z.
            result.ProductDtos = getProductCollectionResult.ProductDtos.OrderBy(o => result.AllRelatedProductIds.IndexOf(o.Id)).ToList();

            // SortOrder and the kept sort options use the same value, so only the matching option
            // is offered; the match ignores case.
            result.SortOrder = "1";
            result.SortOptions = getProductCollectionResult.SortOptions.Where(o => o.SortType.EqualsIgnoreCase("1")).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
