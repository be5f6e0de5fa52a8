/*
 * When the caller asks for custom properties, adds CustomProperties to the payment profile query
 * so they are requested with it, then continues the chain.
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
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName(nameof(ApplyExpands))]
    public sealed class ApplyExpands : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 600;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // This flag must match the later check in CreateGetAccountPaymentProfileResults, which
            // copies custom properties only under the same flag. This handler's Order of 600 is
            // below ExecuteQuery's 1000.
            if (parameter.GetCustomProperties)
            {
                result.UserPaymentProfilesQuery = result.UserPaymentProfilesQuery.Include(o => o.CustomProperties);
            }

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
