/*
 * Starts the state chain by setting StateQuery to the whole State table.
 */
namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("GetStateQuery")]
    public sealed class GetStateQuery : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order
        {
            // Order 500 puts this before ApplyFiltering at 600, which needs StateQuery to be set.
            get { return 500; }
        }

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            // Unlike the site-message chain, this uses GetTable rather than GetTableAsNoTracking.
            result.StateQuery = unitOfWork.GetRepository<State>().GetTable();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
