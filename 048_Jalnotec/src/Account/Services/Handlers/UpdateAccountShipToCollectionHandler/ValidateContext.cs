/*
 * Checks that the target user belongs to the current bill-to and that the signed-in user holds a
 * role allowed to update users. It then records the bill-to, the user and two flags on the result
 * for the handlers that follow. Each failed check returns an error result instead of continuing
 * the chain.
 */
namespace Jalnotec.Account.Services.Handlers.UpdateAccountShipToCollectionHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Pipelines.Results;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<UpdateAccountShipToCollectionParameter, UpdateAccountShipToCollectionResult>
    {
        /// <summary>
        /// Both dependencies are Lazy, so neither is resolved unless the user lookup has succeeded.
        /// </summary>
        private readonly Lazy<IAccountPipeline> accountPipeline;
        private readonly Lazy<IAuthenticationService> authenticationService;

        public ValidateContext(Lazy<IAccountPipeline> accountPipeline, Lazy<IAuthenticationService> authenticationService)
        {
            this.accountPipeline = accountPipeline;
            this.authenticationService = authenticationService;
        }

        public override int Order => 500;

        public override UpdateAccountShipToCollectionResult Execute(IUnitOfWork unitOfWork, UpdateAccountShipToCollectionParameter parameter, UpdateAccountShipToCollectionResult result)
        {
            var billTo = SiteContext.Current.BillTo;

            // Customers is included so the filter on the bill-to can be evaluated. A user that
            // exists but is not linked to the current bill-to yields null, and so gets the same
            // NotFound error as a missing user.
            var userProfile = unitOfWork.GetRepository<UserProfile>().GetTable()
                .Include(o => o.Customers)
                .FirstOrDefault(p => p.Id == parameter.UserId && p.Customers.Any(q => q.Id == billTo.Id));
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<UpdateAccountShipToCollectionResult>(result, SubCode.NotFound, string.Format(MessageProvider.Current.Not_Found, "UserProfile"));
            }

            var rolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (rolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<UpdateAccountShipToCollectionResult>(result, rolesResult.SubCode, rolesResult.Message);
            }

            // The check is on the signed-in user from SiteContext, not on parameter.UserId: at
            // least one of their role names must appear in RolesThatCanUpdateUsers.
            if (!this.authenticationService.Value.GetRolesForUser(SiteContext.Current.UserProfileDto.UserName).Any(o => rolesResult.RolesThatCanUpdateUsers.Contains(o.RoleName)))
            {
                return this.CreateErrorServiceResult<UpdateAccountShipToCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            result.BillTo = billTo;
            result.UserProfile = userProfile;
            // True when the user is already linked to at least one other active customer record
            // that has the bill-to's CustomerNumber but a different Id.
            result.HasAssignedShipTos = unitOfWork.GetRepository<Customer>().GetTable().Any(c => c.Id != billTo.Id && c.CustomerNumber == billTo.CustomerNumber && c.IsActive && c.UserProfiles.Any(u => u.Id == userProfile.Id));
            // Example: a user with no such links and a collection in which every entry has Assign
            // true gives false. One entry with Assign false, or any existing link, gives true.
            result.ProcessAssignments = result.HasAssignedShipTos || parameter.ShipToCollection.Any(o => !o.Assign);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
