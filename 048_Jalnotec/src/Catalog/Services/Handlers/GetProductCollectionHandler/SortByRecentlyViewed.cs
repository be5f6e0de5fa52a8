/*
 * Keeps only products that appear in the recently viewed result and orders them by the value
 * paired with each ERP number, largest first.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SortByRecentlyViewed")]
    public sealed class SortByRecentlyViewed : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1250;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (result.GetRecentlyViewedProductsResult == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Join matches ERPNumber to Key with ordinary string equality, so it is
            // case-sensitive, and a product paired with several entries appears once per entry.
            result.ProductDtos = result.ProductDtos
                .Join(
                    result.GetRecentlyViewedProductsResult.Products,
                    o => o.ERPNumber,
                    o => o.Key,
                    (o, p) => new
                    {
                        ProductDto = o,
                        p.Value
                    })
                .OrderByDescending(o => o.Value)
                .Select(o => o.ProductDto)
                .ToList()
                .AsReadOnly();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
