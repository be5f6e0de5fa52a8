/*
 * Wraps each loaded state in its own GetStateResult, giving callers one result per state.
 */
namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("CreateGetStateResults")]
    public sealed class CreateGetStateResults : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order
        {
            // Order 900 follows ExecuteQuery at 800, which fills the StateCollection that this
            // handler reads.
            get { return 900; }
        }

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            // The order of StateCollection is kept, so the earlier sort carries into
            // GetStateResults; an empty collection gives an empty list.
            result.GetStateResults = result.StateCollection.Select(s => new GetStateResult { State = s }).ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
