/*
 * Reorders a product collection to follow the ERP number list of a frequently purchased result,
 * when one is present, and otherwise passes it on unchanged.
 */
namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    using System.Linq;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("SortByFrequentlyPurchased")]
    public sealed class SortByFrequentlyPurchased : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 1275;
            }
        }

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            if (result.GetFrequentlyPurchasedProductsResult == null)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Output follows the ERP number list: numbers [B, A] over products [A, B, C] give [B,
            // A]. Products not in the list are dropped, numbers with no match are skipped, and
            // matching is exact and case-sensitive.
            result.ProductDtos = result.GetFrequentlyPurchasedProductsResult.ProductErpNumbers
                .Select(o => result.ProductDtos.FirstOrDefault(x => x.ERPNumber == o))
                .Where(o => o != null)
                .ToList()
                .AsReadOnly();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
