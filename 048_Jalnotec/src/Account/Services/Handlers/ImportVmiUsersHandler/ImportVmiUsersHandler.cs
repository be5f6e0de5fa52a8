/*
 * Runs a VMI user import as a chain of handlers that share one ImportVmiUsersResult and pass it on
 * through NextHandler. The checks come first: VMI must be enabled and a user signed in, and a
 * request that lists users also needs a role allowed to update users. Next come the listed users
 * linked to the current bill-to, then the active VMI locations named in the request that sit on
 * that bill-to or one of its ship-tos. Each loaded user gets its VMI roles replaced and its
 * location customers assigned, and the request's users are echoed onto the result. An error
 * returns without calling NextHandler, so the chain stops there.
 */
namespace Jalnotec.Account.Services.Handlers.ImportVmiUsersHandler
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services.Dtos;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Account.Services.Results;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("ValidateContext")]
    public sealed class ValidateContext : HandlerBase<ImportVmiUsersParameter, ImportVmiUsersResult>
    {
        /// <summary>
        /// Lazy, so the pipeline is resolved only after VMI is enabled and a user is signed in.
        /// </summary>
        private readonly Lazy<IAccountPipeline> accountPipeline;

        private readonly OrderManagementGeneralSettings orderManagementSettings;

        public ValidateContext(Lazy<IAccountPipeline> accountPipeline, OrderManagementGeneralSettings orderManagementSettings)
        {
            this.accountPipeline = accountPipeline;
            this.orderManagementSettings = orderManagementSettings;
        }

        public override int Order
        {
            // These values set each handler's place in the chain; the BillTo set here is read by
            // GetUsers and GetVmiLocations, which carry higher values.
            get { return 500; }
        }

        public override ImportVmiUsersResult Execute(IUnitOfWork unitOfWork, ImportVmiUsersParameter parameter, ImportVmiUsersResult result)
        {
            if (!this.orderManagementSettings.EnableVmi)
            {
                return this.CreateErrorServiceResult(result, SubCode.RequirementsNotMet, MessageProvider.Current.Vmi_VmiNotEnabled_BadRequest);
            }

            // Anonymous requests are refused before the role lookup, which tests the current
            // user's roles.
            if (SiteContext.Current.UserProfileDto == null)
            {
                return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            var getRolesResult = this.accountPipeline.Value.GetRoles(new GetRolesParameter());
            if (getRolesResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getRolesResult.SubCode, getRolesResult.Message);
            }

            // True when the user holds at least one role allowed to update users. It is set even
            // when the request lists no users.
            result.CanUpdateUsers = getRolesResult.RolesThatCanUpdateUsers.Any(o => SiteContext.Current.IsUserInRole(o));

            // A null or empty user list passes without that role and only gets CanUpdateUsers and
            // BillTo filled in. Any listed user makes the role required.
            if (!parameter.VmiUsers.IsNullOrEmpty() && !result.CanUpdateUsers)
            {
                return this.CreateErrorServiceResult(result, SubCode.AccessDenied, MessageProvider.Current.Forbidden);
            }

            result.BillTo = SiteContext.Current.BillTo;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetUsers")]
    public sealed class GetUsers : HandlerBase<ImportVmiUsersParameter, ImportVmiUsersResult>
    {
        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override ImportVmiUsersResult Execute(IUnitOfWork unitOfWork, ImportVmiUsersParameter parameter, ImportVmiUsersResult result)
        {
            // With no users, result.Users stays unset; UpdateUsers treats that as empty.
            if (parameter.VmiUsers.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var userIds = parameter.VmiUsers.Select(o => o.UserId).ToList();

            // Only requested ids whose profile is linked to the current bill-to are loaded. Ids
            // that are unknown or belong to another customer drop out without an error.
            result.Users = unitOfWork.GetRepository<UserProfile>().GetTable()
                .WhereContains(o => o.Id, userIds)
                .Where(o => o.Customers.Any(p => p.Id == result.BillTo.Id))
                .Include(o => o.Customers)
                .ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("GetVmiLocations")]
    public sealed class GetVmiLocations : HandlerBase<ImportVmiUsersParameter, ImportVmiUsersResult>
    {
        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override ImportVmiUsersResult Execute(IUnitOfWork unitOfWork, ImportVmiUsersParameter parameter, ImportVmiUsersResult result)
        {
            if (parameter.VmiUsers.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var userId = SiteContext.Current.UserProfileDto.Id;
            var websiteId = SiteContext.Current.WebsiteDto.Id;
            // Names from all users are pooled and deduplicated so that one query serves every
            // user; UpdateUsers later matches each user to its own names. For example, [A, B] and
            // [B, C] query A, B and C.
            var locationNames = parameter.VmiUsers.SelectMany(o => o.VmiLocationNames).Distinct().ToList();
            var shipToIdsQuery = unitOfWork.GetTypedRepository<ICustomerRepository>().GetAvailableShipTos(result.BillTo, userId, websiteId).Select(o => o.Id);

            // A location qualifies when it is active, its name was requested, and its customer is
            // the bill-to itself or one of the ship-tos from GetAvailableShipTos. Requested names
            // with no such location are dropped silently. Customer is included because UpdateUsers
            // assigns it.
            result.VmiLocations = unitOfWork.GetRepository<VmiLocation>().GetTable()
                .WhereContains(o => o.Name, locationNames)
                .Where(o => o.IsActive && (shipToIdsQuery.Contains(o.CustomerId) || o.CustomerId == result.BillTo.Id))
                .Include(o => o.Customer)
                .ToList();

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("UpdateUsers")]
    public sealed class UpdateUsers : HandlerBase<ImportVmiUsersParameter, ImportVmiUsersResult>
    {
        private readonly IAccountPipeline accountPipeline;

        private readonly IAuthenticationService authenticationService;

        public UpdateUsers(IAccountPipeline accountPipeline, IAuthenticationService authenticationService)
        {
            this.accountPipeline = accountPipeline;
            this.authenticationService = authenticationService;
        }

        public override int Order
        {
            get
            {
                return 800;
            }
        }

        public override ImportVmiUsersResult Execute(IUnitOfWork unitOfWork, ImportVmiUsersParameter parameter, ImportVmiUsersResult result)
        {
            // Unset or empty when the request had no users or none of them matched the bill-to.
            if (result.Users.IsNullOrEmpty())
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            foreach (var user in result.Users)
            {
                // If the request repeats a user id, only its first entry is used.
                var vmiUser = parameter.VmiUsers.FirstOrDefault(o => o.UserId == user.Id);
                if (vmiUser != null)
                {
                    // Only the exact names VMI_Admin and VMI_User count; other values are ignored
                    // and repeats removed. For example, [VMI_User, Buyer, VMI_User] gives
                    // [VMI_User].
                    var roles = vmiUser.VmiRoles?.Where(o => o is "VMI_Admin" or "VMI_User").Distinct().ToArray();
                    // A null role list, or one with no valid role, leaves the user's roles as they
                    // were. Otherwise both VMI roles are removed first, so the given set replaces
                    // them instead of adding to them.
                    if (!roles.IsNullOrEmpty())
                    {
                        this.authenticationService.RemoveUserFromRole(user.UserName, "VMI_Admin");
                        this.authenticationService.RemoveUserFromRole(user.UserName, "VMI_User");

                        foreach (var role in roles)
                        {
                            this.authenticationService.AddUserToRole(user.UserName, role);
                        }
                    }

                    // Customers of the loaded locations this user named, with repeats removed.
                    // Assignments are only added here, never removed.
                    var customers = result.VmiLocations.Where(o => vmiUser.VmiLocationNames.Contains(o.Name)).Select(o => o.Customer).Distinct();
                    foreach (var customer in customers)
                    {
                        var assignCustomerResult = this.accountPipeline.AssignCustomer(new AssignCustomerParameter(user, customer));
                        // A failed assignment ends the whole import at once. Roles and customers
                        // already changed for this user and earlier ones are not undone here.
                        if (assignCustomerResult.ResultCode != ResultCode.Success)
                        {
                            return this.CreateErrorServiceResult(result, assignCustomerResult.SubCode, assignCustomerResult.Message);
                        }
                    }
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }

    [DependencyName("SetImportVmiUsersResult")]
    public sealed class SetImportVmiUsersResult : HandlerBase<ImportVmiUsersParameter, ImportVmiUsersResult>
    {
        public override int Order
        {
            get
            {
                return 900;
            }
        }

        public override ImportVmiUsersResult Execute(IUnitOfWork unitOfWork, ImportVmiUsersParameter parameter, ImportVmiUsersResult result)
        {
            // Echoes the request's user list back on the result.
            result.VmiUsers = parameter.VmiUsers;

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
