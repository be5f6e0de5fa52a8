/*
 * Hands the payment profile query to the base paging helper on every request, then stores the
 * returned query for the handlers that follow.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileCollectionHandler
{
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName(nameof(ApplyPaging))]
    public sealed class ApplyPaging : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 900;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // Unlike paging for the account collection, no flag skips this step. Its Order of 900
            // lies between ApplySort (800) and ExecuteQuery (1000).
            result.UserPaymentProfilesQuery = this.ApplyPaging(unitOfWork, parameter, result, result.UserPaymentProfilesQuery);

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
