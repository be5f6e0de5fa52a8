/*
 * Executes the filtered, sorted state query at Order 800 and stores the loaded states for the
 * result-building handler.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using System.Linq;

namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 800;

        public override GetStateCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetStateCollectionParameter parameter,
          GetStateCollectionResult result)
        {
            // Filtering (600) and sorting (700) were only added to the query, and both take effect
            // in this single database round trip.
            result.StateCollection = result.StateQuery.ToList();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
