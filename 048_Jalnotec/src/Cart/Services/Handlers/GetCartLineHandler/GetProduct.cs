/*
 * Fetches the product data for the single line found earlier, with price and availability computed
 * for that line. It keeps the first returned DTO as result.ProductDto for CreateGetCartLineResult.
 */
namespace Jalnotec.Cart.Services.Handlers.GetCartLineHandler
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(GetProduct))]
    public sealed class GetProduct : HandlerBase<GetCartLineParameter, GetCartLineResult>
    {
        /// <summary>
        /// The product service is wrapped in Lazy, so it is resolved on first use inside Execute
        /// rather than when the handler is built.
        /// </summary>
        private readonly Lazy<IProductService> productService;

        public GetProduct(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }

        public override int Order => 700;

        public override GetCartLineResult Execute(IUnitOfWork unitOfWork, GetCartLineParameter parameter, GetCartLineResult result)
        {
            // The request mirrors the collection GetProducts for one line: its product id, one
            // price request carrying its unit of measure, quantity and line, and one availability
            // request. It does not set GetBrand or the expand hook, so their defaults apply here.
            var getProductCollectionResult = this.productService.Value.GetProductCollection(new GetProductCollectionParameter
            {
                ProductIds = new List<Guid> { result.CartLine.ProductId },
                EnforceRestrictions = false,
                PriceParameters = new List<GetProductPriceParameter>
                {
                    new GetProductPriceParameter(result.CartLine.ProductId, result.CartLine.UnitOfMeasure, result.CartLine.QtyOrdered, result.CartLine)
                },
                GetProductAvailabilityParameters = new List<GetProductAvailabilityParameter>
                {
                    new GetProductAvailabilityParameter(result.CartLine.ProductId) { OrderLine = result.CartLine }
                },
                GetHiddenProducts = parameter.GetHiddenProducts
            });

            // A failed lookup stops the chain with the product service's SubCode and Message.
            if (getProductCollectionResult.ResultCode != Core.Services.ResultCode.Success)
            {
                return this.CreateErrorServiceResult(
                    result,
                    getProductCollectionResult.SubCode,
                    getProductCollectionResult.Message);
            }

            result.ProductDto = getProductCollectionResult.ProductDtos.First();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
