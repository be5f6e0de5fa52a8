/*
 * Applies the requested approved state by setting the account's lock-out flag and the profile's
 * deactivated flag, both to the inverse of IsApproved. A null IsApproved, or one that already
 * matches the current not-locked-out state, passes through with no permission check. An actual
 * change needs a role that can update users.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountHandler
{
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;

    [DependencyName("UpdateIsApproved")]
    public sealed class UpdateIsApproved : HandlerBase<UpdateAccountParameter, UpdateAccountResult>
    {
        public override int Order
        {
            get
            {
                return 1000;
            }
        }

        public override UpdateAccountResult Execute(IUnitOfWork unitOfWork, UpdateAccountParameter parameter, UpdateAccountResult result)
        {
            // Example: IsApproved true on an account that is not locked out compares true with
            // true, so nothing changes.
            if (!parameter.IsApproved.HasValue || parameter.IsApproved.Value.Equals(!result.GetAccountResult.IsLockedOut))
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            if (!result.GetRolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                return this.CreateErrorServiceResult(result, SubCode.Forbidden, Core.Providers.MessageProvider.Current.Forbidden);
            }

            result.GetAccountResult.IsLockedOut = !parameter.IsApproved.Value;
            result.GetAccountResult.UserProfile.IsDeactivated = !parameter.IsApproved.Value;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
