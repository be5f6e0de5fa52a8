/*
 * Starts the state pipeline at Order 500 by placing the full State table on the result as a
 * deferred query, which later handlers narrow, order and finally execute.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;

namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    [DependencyName("GetStateQuery")]
    public sealed class GetStateQuery : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 500;

        public override GetStateCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetStateCollectionParameter parameter,
          GetStateCollectionResult result)
        {
            // GetTable is used here rather than the no-tracking variant used for site messages.
            result.StateQuery = unitOfWork.GetRepository<State>().GetTable();
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
