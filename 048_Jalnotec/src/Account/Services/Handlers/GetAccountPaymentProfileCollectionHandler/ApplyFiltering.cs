/*
 * Narrows the payment profile query by an optional profile id and an optional description search.
 * Both filters are added to the same query, so when both are given a row must satisfy both.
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

    [DependencyName(nameof(ApplyFiltering))]
    public sealed class ApplyFiltering : HandlerBase<GetAccountPaymentProfileCollectionParameter, GetAccountPaymentProfileCollectionResult>
    {
        public override int Order => 700;

        public override GetAccountPaymentProfileCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountPaymentProfileCollectionParameter parameter, GetAccountPaymentProfileCollectionResult result)
        {
            // With an id given, at most one of the current user's profiles can remain.
            if (parameter.AccountPaymentProfileId.HasValue)
            {
                result.UserPaymentProfilesQuery = result.UserPaymentProfilesQuery.Where(o => o.Id == parameter.AccountPaymentProfileId.Value);
            }

            // A blank Query adds no filter. Otherwise only profiles whose Description contains the
            // text remain; for example, "Visa" keeps "Work Visa".
            if (parameter.Query.IsNotBlank())
            {
                result.UserPaymentProfilesQuery = result.UserPaymentProfilesQuery.Where(o => o.Description.Contains(parameter.Query));
            }

            IHandlerResult nextHandlerResult = this.NextHandler.Execute(unitOfWork, parameter, result);

            return nextHandlerResult as GetAccountPaymentProfileCollectionResult;
        }
    }
}
