/*
 * Runs the account query built by earlier handlers, stores the rows as UserProfileCollection, then
 * continues the chain.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(ExecuteQuery))]
    public sealed class ExecuteQuery : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        public override int Order => 1100;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            // ToList executes the query once, here. Its Order of 1100 is above ApplyPaging's 1000,
            // so for administration requests the list holds the paged query's rows. Later changes
            // to UserProfileQuery no longer affect this list.
            result.UserProfileCollection = result.UserProfileQuery.ToList();

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountCollectionResult;
        }
    }
}
