/*
 * Runs the payment profile query assembled by the earlier handlers and stores the loaded profiles
 * as UserPaymentProfiles before continuing.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileCollectionHandler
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
    public sealed class ExecuteQuery : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 1000;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // The query executes here. Changes made to UserPaymentProfilesQuery after this point
            // no longer affect the list, so filtering, sorting and paging handlers need Order
            // values below 1000.
            result.UserPaymentProfiles = result.UserPaymentProfilesQuery.ToList();

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
