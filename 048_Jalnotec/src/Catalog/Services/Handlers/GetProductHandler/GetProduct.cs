/*
 * Loads a single product by calling the product-collection service with a one-element id list and
 * passing through the request's pricing, brand, visibility and restriction options. The returned
 * DTO is accepted only when exactly one comes back and it is active. Otherwise the request fails
 * as not found, so an inactive product looks the same as a missing one. The accepted DTO is stored
 * on result.ProductDto, where the recently viewed and also-purchased steps read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductHandler
{
    [DependencyName("GetProduct")]
    public sealed class GetProduct : HandlerBase<GetProductParameter, GetProductResult>
    {
        private readonly IProductService _productService;

        public GetProduct(IProductService productService)
        {
            _productService = productService;
        }

        public override int Order => 500;

        public override GetProductResult Execute(IUnitOfWork unitOfWork, GetProductParameter parameter, GetProductResult result)
        {
            var getProductCollectionResult = _productService.GetProductCollection(new GetProductCollectionParameter(parameter)
            {
                ProductIds = new List<Guid>
                {
                    parameter.ProductId
                },
                CategoryId = parameter.CategoryId,
                ReplaceProducts = parameter.ReplaceProducts,
                PriceParameters = parameter.PriceParameters,
                UnitOfMeasure = parameter.UnitOfMeasure,
                GetBrand = parameter.GetBrand,
                GetHiddenProducts = parameter.GetHiddenProduct,
                EnforceRestrictions = parameter.EnforceRestrictions,
                GetReplacementProduct = parameter.GetReplacementProduct
            });

            // Errors from the collection service, including its own not-found case, are passed
            // through unchanged.
            if (getProductCollectionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, getProductCollectionResult.SubCode, getProductCollectionResult.Message);
            }

            // The count check comes first so that [0] is never indexed on an empty list. Zero
            // DTOs, more than one, or one inactive DTO each give the same not-found error.
            if (getProductCollectionResult.ProductDtos.Count != 1 || !getProductCollectionResult.ProductDtos[0].IsActive)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Product_NotFound);
            }

            // Count is 1 here, so First() returns the same DTO that was checked at index 0.
            result.ProductDto = getProductCollectionResult.ProductDtos.First();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
