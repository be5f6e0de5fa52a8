/*
 * Turns the ids chosen by the search handlers into a brand query through the brand repository,
 * which ExecuteQuery then materializes and reorders to follow BrandIds.
 */
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(GetBrandQuery))]
    public sealed class GetBrandQuery : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        public override int Order => 600;

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            // AsQueryable lets whatever GetByIds returns be stored as BrandQuery; the ids are
            // passed on as the search handlers left them.
            result.BrandQuery = unitOfWork.GetTypedRepository<IBrandRepository>().GetByIds(result.BrandIds).AsQueryable();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
