/*
 * Runs the VMI location query built by the earlier filter, sort and paging steps and stores the
 * rows as a list on the result.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiLocationCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetVmiLocationCollectionParameter, GetVmiLocationCollectionResult>
    {
        public override int Order => 900;

        public override GetVmiLocationCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiLocationCollectionParameter parameter,
          GetVmiLocationCollectionResult result)
        {
            // ToList is the point where the query actually executes; before this, every step only
            // composed it.
            result.VmiLocations = result.VmiLocationQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
