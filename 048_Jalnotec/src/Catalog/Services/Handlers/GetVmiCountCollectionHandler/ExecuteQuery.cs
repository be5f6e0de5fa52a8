/*
 * Runs the VMI count query built by the earlier steps and stores the rows as a list on the result.
 */
using System.Linq;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;

namespace Jalnotec.Catalog.Services.Handlers.GetVmiCountCollectionHandler
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetVmiCountCollectionParameter, GetVmiCountCollectionResult>
    {
        public override int Order => 1100;

        public override GetVmiCountCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetVmiCountCollectionParameter parameter,
          GetVmiCountCollectionResult result)
        {
            // ToList is where the filtered, sorted and paged query is run, unless filtering
            // already materialized it for the one-per-creator case.
            result.VmiCounts = result.VmiCountQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
