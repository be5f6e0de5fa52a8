/*
 * Runs the query in result.ProductLineQuery and stores the product lines in result.ProductLines,
 * in the order of result.ProductLineIds as chosen by FindBrandProductLinesWithSearch.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }
        public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
        {
            var productLines = result.ProductLineQuery.ToList();
            result.ProductLines = productLines.OrderBy(o => result.ProductLineIds.IndexOf(o.Id)).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
