/*
 * Materializes the product query that earlier steps built into result.Products and records whether
 * an id, name or ERP-number lookup matched fewer products than were asked for. Search requests
 * move on even when nothing matched. Other requests fail as not found when the list is empty.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetProductCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetProductCollectionParameter, GetProductCollectionResult>
    {
        public override int Order => 1000;

        public override GetProductCollectionResult Execute(IUnitOfWork unitOfWork, GetProductCollectionParameter parameter, GetProductCollectionResult result)
        {
            result.Products = result.ProductQuery.ToList();
            if (result.FindWithSearch)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (result.Products.Count == 0)
            {
                return CreateErrorServiceResult(result, SubCode.NotFound, MessageProvider.Current.Product_NotFound);
            }

            // && binds tighter than ||, so each lookup mode is compared only with its own input
            // list. For example, a lookup by ids {a, b, c} that returns 2 products gives 2 < 3, so
            // the flag is true.
            result.NotAllProductsFound = result.LookupByIds && result.Products.Count < parameter.ProductIds.Count || result.LookupByNames && result.Products.Count < parameter.Names.Count || result.LookupByErpNumbers && result.Products.Count < parameter.ErpNumbers.Count;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
