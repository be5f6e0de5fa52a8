/*
 * When recently purchased products are requested, rebuilds the product list from the recently
 * purchased entries at order 2200, keeping the order of those entries. Each entry's key is matched
 * to a DTO's ProductNumber, and its value picks which search unit of measure becomes the default.
 * That work is done on a JSON clone. Products with no matching entry are dropped. Sorting is then
 * fixed to code 1.
 */
using System.Linq;
using Jalnotec.Catalog.Services.V2.Dtos.Product;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Services.Handlers;
using Newtonsoft.Json;

namespace Jalnotec.Catalog.Services.V2.Handlers.GetProductCollectionHandler
{
    [DependencyName("SortByRecentlyPurchased")]
    public sealed class SortByRecentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order => 2200;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (!parameter.GetRecentlyPurchased)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            result.ProductDtos = result.GetRecentlyPurchasedProductsResult
                .RecentlyPurchasedProducts
                .Join(
                    result.ProductDtos,
                    o => o.Key,
                    o => o.ProductNumber,
                    (o, p) => GetProductDtoForUnitOfMeasure(p, o.Value))
                .ToList();

            // With only option 1 left, SortAndPageByPrice at order 2300 finds no option for a sort
            // of 4 or 5 and only pages the list.
            result.SortOrder = "1";
            result.SortOptions = result.SortOptions
                .Where(o => o.SortType.EqualsIgnoreCase("1"))
                .ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }

        internal static ProductDto GetProductDtoForUnitOfMeasure(ProductDto productDto, string recentlyPurchasedUnitOfMeasure)
        {
            // The clone keeps the IsDefault changes below from reaching the DTO held by the
            // original list.
            productDto = productDto.CloneUsingJson(DeserializerSettings);

            // When the purchase used the product's own unit of measure, no search unit stays
            // marked as default.
            if (productDto.UnitOfMeasure.EqualsIgnoreCase(recentlyPurchasedUnitOfMeasure))
            {
                productDto.SearchUnitOfMeasures.Each(o => o.IsDefault = false);

                return productDto;
            }

            // Otherwise the matching search unit becomes the only default; if none matches, the
            // clone keeps its flags unchanged.
            var searchUnitOfMeasureDto = productDto.SearchUnitOfMeasures.FirstOrDefault(o => o.UnitOfMeasure.EqualsIgnoreCase(recentlyPurchasedUnitOfMeasure));

            if (searchUnitOfMeasureDto != null)
            {
                productDto.SearchUnitOfMeasures.Each(o => o.IsDefault = false);

                searchUnitOfMeasureDto.IsDefault = true;
            }

            return productDto;
        }

        /// <summary>
        /// The clone settings also let deserialization use non-public default constructors.
        /// </summary>
        private static readonly JsonSerializerSettings DeserializerSettings = ObjectExtensions.GetDefaultCloneUsingJsonSettings().With(s => s.ConstructorHandling = ConstructorHandling.AllowNonPublicDefaultConstructor);
    }
}
