/*
 * Builds the query for the ProductLine entities whose ids an earlier handler stored in
 * result.ProductLineIds and keeps it in result.ProductLineQuery; ExecuteQuery later runs it and
 * puts the lines back in id-list order.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Extensions;

namespace Jalnotec.Brands.Services.Handlers.GetBrandProductLineCollectionHandler
{
    using Jalnotec.Data.Entities;

    [DependencyName("GetBrandProductLineQuery")]
    public sealed class GetBrandProductLineQuery : HandlerBase<GetBrandProductLineCollectionParameter, GetBrandProductLineCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override GetBrandProductLineCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandProductLineCollectionParameter parameter, GetBrandProductLineCollectionResult result)
        {
            // The filter keeps only lines whose Id appears in ProductLineIds, so lines outside the
            // current page are not loaded.
            result.ProductLineQuery = unitOfWork.GetRepository<ProductLine>().GetTable().WhereContains(o => o.Id, result.ProductLineIds);

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
