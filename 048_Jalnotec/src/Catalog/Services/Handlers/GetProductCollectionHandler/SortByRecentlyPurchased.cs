/*
 * Rebuilds a product collection in recently purchased order, showing each product in the unit of
 * measure it was bought in. Each purchased entry pairs an ERP number with a unit, and products
 * with no entry are dropped. When the purchased unit differs from the product's current one and
 * the product offers that unit, a JSON clone carrying that unit's fields is added in place of the
 * original DTO.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SortByRecentlyPurchased")]
    public sealed class SortByRecentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1285;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (result.GetRecentlyPurchasedProductsResult == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            var orderedProductDtos = new List<ProductDto>();
            // Entries are visited in the purchased result's own order, which becomes the order of
            // the output list.
            foreach (var recentlyPurchasedProducts in result.GetRecentlyPurchasedProductsResult.RecentlyPurchasedProducts)
            {
                // ERP numbers are matched ignoring case; the first matching product is used, and
                // an entry with no match adds nothing.
                var productDto = result.ProductDtos.FirstOrDefault(o => o.ERPNumber.EqualsIgnoreCase(recentlyPurchasedProducts.Key));
                if (productDto != null)
                {
                    var unitOfMeasure = recentlyPurchasedProducts.Value;
                    if (!productDto.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure))
                    {
                        var productUom = productDto.ProductUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(unitOfMeasure));

                        if (productUom != null)
                        {
                            // Cloning leaves the original DTO's unit fields untouched while the
                            // copy takes the purchased unit's name, display text and description.
                            var productUomDto = productDto.CloneUsingJson();
                            productUomDto.UnitOfMeasure = productUom.UnitOfMeasure;
                            productUomDto.UnitOfMeasureDisplay = productUom.UnitOfMeasureDisplay;
                            productUomDto.UnitOfMeasureDescription = productUom.Description;
                            productUomDto.SelectedUnitOfMeasure = productUom.UnitOfMeasure;
                            productUomDto.SelectedUnitOfMeasureDisplay = productUom.UnitOfMeasureDisplay;

                            orderedProductDtos.Add(productUomDto);
                            continue;
                        }
                    }

                    // Reached when the unit already matches or the product lacks the purchased
                    // unit, so the product keeps its current unit.
                    orderedProductDtos.Add(productDto);
                }
            }

            result.ProductDtos = orderedProductDtos.AsReadOnly();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
