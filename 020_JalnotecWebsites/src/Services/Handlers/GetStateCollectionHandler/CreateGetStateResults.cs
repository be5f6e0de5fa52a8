/*
 * Wraps each loaded state in a GetStateResult. At Order 900 it runs after ExecuteQuery (800) has
 * filled StateCollection.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Websites.Services.Parameters;
using Jalnotec.Websites.Services.Results;
using System.Linq;

namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    [DependencyName("CreateGetStateResults")]
    public sealed class CreateGetStateResults : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order => 900;

        public override GetStateCollectionResult Execute(
          IUnitOfWork unitOfWork,
          GetStateCollectionParameter parameter,
          GetStateCollectionResult result)
        {
            // Each result wraps one state in collection order, so the output keeps the sort
            // applied earlier.
            result.GetStateResults = result.StateCollection.Select(s => new GetStateResult { State = s }).ToList();
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
