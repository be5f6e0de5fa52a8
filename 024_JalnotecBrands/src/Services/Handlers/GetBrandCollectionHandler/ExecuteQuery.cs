/*
 * Materializes the brand query and reorders the loaded brands to follow result.BrandIds, storing
 * them as result.Brands for the handlers that build custom properties and final results.
 */
using System.Collections.Generic;
using System.Linq;

using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        public override int Order => 800;

        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            List<Brand> results = result.BrandQuery.ToList();

            // OrderBy is stable, and IndexOf gives -1 for an id absent from BrandIds, which sorts
            // that brand first; for example, BrandIds [7, 3] and loaded [3, 7] give [7, 3].
            result.Brands = results.OrderBy(o => result.BrandIds.IndexOf(o.Id)).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
