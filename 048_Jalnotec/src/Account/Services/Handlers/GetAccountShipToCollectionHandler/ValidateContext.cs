/*
 * Checks that the requested user belongs to the current bill-to and that the caller may view that
 * user. It then stores the bill-to and user profile on the result for the rest of the chain. Each
 * failure returns an error result without calling the next handler, so later handlers do not run
 * with these fields unset.
 */
using System;
using System.Linq;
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
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Account.Services.Handlers.GetAccountShipToCollectionHandler
{
    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<GetAccountShipToCollectionParameter, GetAccountShipToCollectionResult>
    {
        private Lazy<IAccountPipeline> accountPipeline;

        public ValidateContext(Lazy<IAccountPipeline> accountPipeline)
        {
            this.accountPipeline = accountPipeline;
        }

        public override int Order => 500;

        public override GetAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, GetAccountShipToCollectionParameter parameter, GetAccountShipToCollectionResult result)
        {
            var billTo = SiteContext.Current.BillTo;
            // The profile must be linked to the current bill-to, so a valid user id that belongs
            // to another customer is reported as not found.
            var userProfile = unitOfWork.GetRepository<UserProfile>().GetTable().FirstOrDefault(o => o.Id == parameter.UserId && o.Customers.Any(p => p.Id == billTo.Id));
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<GetAccountShipToCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            // The pipeline is resolved only once a matching profile has been found. A failed role
            // lookup keeps its own sub-code and message.
            var getRolesPipelineResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesPipelineResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<GetAccountShipToCollectionResult>(result, getRolesPipelineResult.SubCode, getRolesPipelineResult.Message);
            }

            // A caller viewing their own profile passes without any role check. Viewing anyone
            // else needs at least one of the roles returned as able to view users; a caller with
            // none of them gets Forbidden.
            if (SiteContext.Current.UserProfileDto.Id != userProfile.Id
                && !getRolesPipelineResult.RolesThatCanViewUsers.Any(o => SiteContext.Current.IsUserInRole(o)))
            {
                return this.CreateErrorServiceResult<GetAccountShipToCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            result.BillTo = billTo;
            result.UserProfile = userProfile;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
