/*
 * Ends the bill-to collection chain with a not-logged-in error unless a signed-in or remembered
 * user profile is present, which GetBillToQuery depends on.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Customers.Services.Parameters;
using Jalnotec.Customers.Services.Results;
using Jalnotec.Core.Context;

namespace Jalnotec.Customers.Services.Handlers.GetBillToCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetBillToCollectionParameter, GetBillToCollectionResult>
    {
        public override int Order => 500;

        public override GetBillToCollectionResult Execute(IUnitOfWork unitOfWork, GetBillToCollectionParameter parameter, GetBillToCollectionResult result)
        {
            // A remembered profile alone is enough to pass this check.
            if ((SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto) == null)
            {
                return CreateErrorServiceResult(result, SubCode.NotLoggedIn, MessageProvider.Current.Forbidden);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
