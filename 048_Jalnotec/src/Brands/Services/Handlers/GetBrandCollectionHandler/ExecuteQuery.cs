/*
 * Runs the query an earlier handler stored in result.BrandQuery and saves the brands in
 * result.Brands, ordered to match result.BrandIds so the order chosen by the search or random
 * handler survives the read.
 */
using Jalnotec.Brands.Services.Parameters;
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using System.Linq;

namespace Jalnotec.Brands.Services.Handlers.GetBrandCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetBrandCollectionParameter, GetBrandCollectionResult>
    {
        public override int Order
        {
            get
            {
                return 800;
            }
        }
        public override GetBrandCollectionResult Execute(IUnitOfWork unitOfWork, GetBrandCollectionParameter parameter, GetBrandCollectionResult result)
        {
            var brands = result.BrandQuery.ToList();

            // For BrandIds [7, 3], brand 7 gets key 0 and brand 3 gets key 1, so 7 comes first
            // whatever order the query returned; an id missing from BrandIds would get -1 and sort
            // first.
            result.Brands = brands.OrderBy(o => result.BrandIds.IndexOf(o.Id)).ToList();

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
