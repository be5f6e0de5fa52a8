/*
 * Checks access for the account listing. It requires a signed-in or remembered user, looks up
 * whether that user is a salesperson, and works out CanViewUsers from the roles allowed to view
 * users. Salesperson and CanViewUsers are stored on the result for GetBillTo and ApplyFiltering,
 * and a request for another user's profile without view rights is refused.
 */
using System;
using System.Linq;
using Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler;
using Jalnotec.Account.Services.Parameters;
using Jalnotec.Account.Services.Pipelines;
using Jalnotec.Account.Services.Pipelines.Parameters;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.GetAccountCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetAccountCollectionParameter, GetAccountCollectionResult>
    {
        private readonly Lazy<IAccountPipeline> accountPipeline;

        public ValidateContext(Lazy<IAccountPipeline> accountPipeline) => this.accountPipeline = accountPipeline;

        public override int Order => 500;

        public override GetAccountCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountCollectionParameter parameter, GetAccountCollectionResult result)
        {
            var userProfileDto = SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto;
            if (userProfileDto == null)
            {
                return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            // May be null; a null Salesperson means later handlers treat the caller as an ordinary
            // user.
            result.Salesperson = unitOfWork.GetTypedRepository<ISalespersonRepository>().GetByUserProfile(userProfileDto.Id);

            var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            // Any salesperson can view users regardless of role; otherwise one matching role from
            // RolesThatCanViewUsers is enough.
            result.CanViewUsers = result.Salesperson != null || getRolesResult.RolesThatCanViewUsers.Any(o => SiteContext.Current.IsUserInRole(o));

            // Asking for one's own profile id is always allowed: a caller with Id A requesting A
            // passes, but requesting B without view rights gets AccessDenied.
            if (parameter.UserProfileId.HasValue && parameter.UserProfileId.Value != userProfileDto.Id && !result.CanViewUsers)
            {
                return this.CreateErrorServiceResult<GetAccountCollectionResult>(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
