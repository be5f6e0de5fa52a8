/*
 * Builds the final price DTO list, with one entry per validated product, in the order of
 * GetProductPriceParameterProducts. Products that need a quote get an empty DTO that holds only
 * the product id. For every other product, the DTO is taken from the pricing result by product id
 * and stamped with that id. The list is stored read-only on the result before the next handler
 * runs.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetProductPriceCollectionHandler
{
    [DependencyName("CreateProductPriceDtos")]
    public sealed class CreateProductPriceDtos : HandlerBase<GetProductPriceCollectionParameter, GetProductPriceCollectionResult>
    {
        private readonly IProductUtilities _productUtilities;

        public CreateProductPriceDtos(IProductUtilities productUtilities)
        {
            _productUtilities = productUtilities;
        }

        /// <summary>
        /// An order of 800 places this after GetProductPricing (700), whose stored result is read
        /// here.
        /// </summary>
        public override int Order => 800;

        public override GetProductPriceCollectionResult Execute(IUnitOfWork unitOfWork, GetProductPriceCollectionParameter parameter, GetProductPriceCollectionResult result)
        {
            var productPriceDtos = new List<ProductPriceDto>();
            foreach (var product in result.GetProductPriceParameterProducts.Select(o => o.Value))
            {
                // Quote-required products never look up a price, so their DTO leaves every price
                // field at its default.
                if (_productUtilities.IsQuoteRequired(product))
                {
                    productPriceDtos.Add(new ProductPriceDto
                    {
                        ProductId = product.Id
                    });
                }
                else
                {
                    // The lookup uses product.Id, the same key CreatePricingServiceParameters used
                    // when it built the pricing inputs.
                    var priceDto = result.GetProductPricingResult.ProductPriceDtos[product.Id];
                    // This sets the id on the DTO object that is held in the pricing result, so
                    // the change is visible there as well. Duplicate products add that same object
                    // twice.
                    priceDto.ProductId = product.Id;
                    productPriceDtos.Add(priceDto);
                }
            }

            result.ProductPriceDtos = productPriceDtos.AsReadOnly();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
