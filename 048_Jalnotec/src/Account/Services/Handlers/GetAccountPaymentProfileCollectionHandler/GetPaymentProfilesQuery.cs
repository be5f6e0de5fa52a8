/*
 * Starts the payment profile collection chain at Order 500. It builds the base query over
 * UserPaymentProfile rows, limits it to the user profile in the current site context, and stores
 * it on the result for later handlers to extend.
 */
namespace Jalnotec.Account.Services.Handlers.GetAccountPaymentProfileCollectionHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName(nameof(GetPaymentProfilesQuery))]
    public sealed class GetPaymentProfilesQuery : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 500;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // ApplyExpands, ApplyFiltering and ApplySort build on this query rather than starting
            // a new one, so the current-user condition carries through them.
            result.UserPaymentProfilesQuery = unitOfWork.GetRepository<UserPaymentProfile>()
                .GetTable()
                .Where(o => o.UserProfileId == SiteContext.Current.UserProfileDto.Id);

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
