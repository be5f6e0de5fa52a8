/*
 * Builds the brand query from the ids an earlier handler placed in result.BrandIds and stores it
 * in result.BrandQuery for ExecuteQuery to run.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    using Jalnotec.Data.Entities;

    [DependencyName("GetBrandQuery")]
    public sealed class GetBrandQuery : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        public override int Order { get { return 600; } }

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // The order the repository returns does not matter, since ExecuteQuery re-sorts the
            // brands by their position in BrandIds.
            result.BrandQuery = unitOfWork.GetTypedRepository<IBrandRepository>().GetByIds(result.BrandIds).AsQueryable();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
