/*
 * Supplies the product DTO for a single cart line and checks that the product can be added to the
 * cart. A DTO passed in on the parameter, as AddCartLines does, is used directly. Otherwise the
 * product service is asked for the one product, with a price request for the line's unit and
 * quantity and an availability request for its selected options. In every path, a missing DTO or
 * one whose CanAddToCart is not true ends the chain with CartProductCantBeAddedToCart.
 */
using System;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Catalog.Services;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddCartLineHandler
{
    [DependencyName("GetProduct")]
    public sealed class GetProduct : HandlerBase<AddCartLineParameter, AddCartLineResult>
    {
        #region Dependencies

        private Lazy<IProductService> productService;

        #endregion

        public GetProduct(Lazy<IProductService> productService)
        {
            this.productService = productService;
        }
        
        public override int Order => 600;
        
        public override AddCartLineResult Execute(IUnitOfWork unitOfWork, AddCartLineParameter parameter, AddCartLineResult result)
        {
            // A DTO from the collection path is used without a service call.
            if (parameter.ProductDto != null)
            {
                result.ProductDto = parameter.ProductDto;
            }
            else if (parameter.CartLineDto.ProductId.HasValue)
            {
                // Prices the product for the line's own unit of measure and quantity.
                var getProductPriceParameter = new GetProductPriceParameter(parameter.CartLineDto.ProductId.Value, parameter.CartLineDto.UnitOfMeasure, parameter.CartLineDto.QtyOrdered);
                var getProductAvailabilityParameter = new GetProductAvailabilityParameter
                    {
                        ProductId = parameter.CartLineDto.ProductId.Value,
                        Configuration = parameter.CartLineDto.SectionOptionIds.ToList()
                    };

                var getProductCollectionParameter = new GetProductCollectionParameter
                    {
                        IgnoreIsConfigured = true,
                        IgnoreCantBuy = true,
                        ProductIds = new System.Collections.Generic.List<Guid> { parameter.CartLineDto.ProductId.Value },
                        PriceParameters = new System.Collections.Generic.List<GetProductPriceParameter> { getProductPriceParameter },
                        GetProductAvailabilityParameters = new System.Collections.Generic.List<GetProductAvailabilityParameter> { getProductAvailabilityParameter }
                    };

                var productResult = this.productService.Value.GetProductCollection(getProductCollectionParameter);
                if (productResult.ResultCode != ResultCode.Success)
                {
                    return this.CreateErrorServiceResult(result, productResult.SubCode, productResult.Message);
                }

                result.ProductDto = productResult.ProductDtos.First();
            }

            // Covers a line with neither ProductDto nor ProductId, which leaves ProductDto null,
            // as well as a product whose CanAddToCart is false or null.
            if (result.ProductDto?.CanAddToCart != true)
            {
                return this.CreateErrorServiceResult(result, SubCode.CartProductCantBeAddedToCart, Core.Providers.MessageProvider.Current.Cart_ProductCantBeAddedToCart);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
