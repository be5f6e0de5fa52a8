/*
 * Runs the filtered, sorted state query and keeps the rows in StateCollection.
 */
namespace Jalnotec.Websites.Services.Handlers.GetStateCollectionHandler
{
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Websites.Services.Parameters;
    using Jalnotec.Websites.Services.Results;

    [DependencyName("ExecuteQuery")]
    public sealed class ExecuteQuery : HandlerBase<GetStateCollectionParameter, GetStateCollectionResult>
    {
        public override int Order
        {
            // Order 800 comes after filtering at 600 and sorting at 700, so both are done by the
            // database.
            get { return 800; }
        }

        public override GetStateCollectionResult Execute(IUnitOfWork unitOfWork, GetStateCollectionParameter parameter, GetStateCollectionResult result)
        {
            // ToList is where the query first runs; until this point the query only describes the
            // rows.
            result.StateCollection = result.StateQuery.ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
