/*
 * Manages a user's authentication roles and customer assignments, and fills an account result with
 * flags derived from those roles. Role reads and changes go through the lazily resolved
 * authentication service and are keyed by the profile's user name. The constructor builds the
 * standard-role list from the budget and requisition settings. GetRoleName reports the first
 * standard role found, and SetRole swaps out that role before adding a different standard one.
 * UpdateGetAccountResult combines these lookups with an email-subscription check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Account.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Emails;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Data.Entities;

namespace Jalnotec.Account.Services.Handlers.Helpers
{
    public interface IAccountHelper : IDependency
    {
        /// <summary>
        /// The role lists have setters, so callers can change which roles grant each permission
        /// after construction.
        /// </summary>
        IList<string> StandardRoles { get; set; }

        IList<string> RolesThatCanBeApprovers { get; set; }

        IList<string> RolesThatRequireApprover { get; set; }

        IList<string> RolesThatCanViewApprovals { get; set; }

        IList<string> RolesThatCanViewUsers { get; set; }

        IList<string> RolesThatCanAddUsers { get; set; }

        IList<string> RolesThatCanUpdateUsers { get; set; }

        GetAccountResult UpdateGetAccountResult(GetAccountResult result, IUnitOfWork unitOfWork, UserProfile userProfile);

        void SetRole(string role, UserProfile userProfile);

        string GetRoleName(UserProfile userProfile);

        IEnumerable<string> GetRoles(UserProfile userProfile);

        void AddRole(UserProfile userProfile, string roleName);

        void RemoveRole(UserProfile userProfile, string roleName);

        void AssignCustomer(UserProfile userProfile, Customer customer);

        void UnassignCustomer(UserProfile userProfile, Customer customer);
    }

    public class AccountHelper : IAccountHelper, IDependency
    {
        /// <summary>
        /// Wrapped in Lazy, so constructing the helper does not resolve these services; each is
        /// resolved on its first Value access.
        /// </summary>
        protected readonly Lazy<IAuthenticationService> AuthenticationService;
        protected readonly Lazy<IEmailService> EmailService;
        protected readonly BudgetsAndOrderApprovalSettings BudgetsAndOrderApprovalSettings;
        protected readonly RequisitionsSettings RequisitionsSettings;

        public AccountHelper(Lazy<IAuthenticationService> authenticationService, Lazy<IEmailService> emailService, BudgetsAndOrderApprovalSettings budgetsAndOrderApprovalSettings, RequisitionsSettings requisitionsSettings)
        {
            AuthenticationService = authenticationService;
            EmailService = emailService;
            BudgetsAndOrderApprovalSettings = budgetsAndOrderApprovalSettings;
            RequisitionsSettings = requisitionsSettings;

            // Administrator is always standard, Buyer1 to Buyer3 only when budget management is
            // enabled, and Requisitioner only when requisitions are enabled. With both settings
            // off, the list is just Administrator, so SetRole("Buyer1") takes the non-standard
            // branch and adds the role without removing the current one.
            StandardRoles = new List<string>() { "Administrator" };
            if (BudgetsAndOrderApprovalSettings.BudgetManagementEnabled)
            {
                StandardRoles.Add("Buyer1");
                StandardRoles.Add("Buyer2");
                StandardRoles.Add("Buyer3");
            }

            if (RequisitionsSettings.Enabled)
            {
                StandardRoles.Add("Requisitioner");
            }

            // These permission lists do not depend on the settings, so they can name roles that
            // are absent from StandardRoles.
            RolesThatCanBeApprovers = new List<string>() { "Administrator", "Buyer3" };
            RolesThatRequireApprover = new List<string>() { "Requisitioner", "Buyer1", "Buyer2" };
            RolesThatCanViewApprovals = new List<string>() { "Administrator", "Buyer1", "Buyer2", "Buyer3" };
            RolesThatCanViewUsers = new List<string> { "Administrator" };
            RolesThatCanAddUsers = new List<string> { "Administrator" };
            RolesThatCanUpdateUsers = new List<string> { "Administrator" };
        }

        public IList<string> StandardRoles { get; set; }

        public IList<string> RolesThatCanBeApprovers { get; set; }

        public IList<string> RolesThatRequireApprover { get; set; }

        public IList<string> RolesThatCanViewApprovals { get; set; }

        public IList<string> RolesThatCanViewUsers { get; set; }

        public IList<string> RolesThatCanAddUsers { get; set; }

        public IList<string> RolesThatCanUpdateUsers { get; set; }

        public virtual GetAccountResult UpdateGetAccountResult(GetAccountResult result, IUnitOfWork unitOfWork, UserProfile userProfile)
        {
            result.UserProfile = userProfile;
            // The subscription check uses the list name "SubscriptionEmail" and the user's email,
            // within the caller's unit of work.
            result.IsSubscribed = EmailService.Value.IsEmailSubscribedToList("SubscriptionEmail", userProfile.Email, unitOfWork);
            result.IsLockedOut = userProfile.IsDeactivated;
            // ToList makes one call to the authentication service that both Any checks below
            // share; GetRoleName makes another call.
            var roles = GetRoles(userProfile).ToList();
            // One matching role is enough. For roles {Buyer1, Buyer3}, CanApproveOrders is true
            // through Buyer3, and CanViewApprovalOrders is true as well.
            result.CanApproveOrders = roles.Any(role => this.RolesThatCanBeApprovers.Contains(role));
            result.CanViewApprovalOrders = roles.Any(role => this.RolesThatCanViewApprovals.Contains(role));
            result.Role = GetRoleName(userProfile);

            HandlerBase.CopyCustomPropertiesToResult(userProfile, result, null);

            return result;
        }

        public virtual void SetRole(string role, UserProfile userProfile)
        {
            // A blank role returns early, so the user's current roles stay as they are.
            if (role.IsBlank())
            {
                return;
            }

            if (StandardRoles.Contains(role))
            {
                var existingRole = GetRoleName(userProfile);
                // Only the first standard role found is removed, and only if it differs from the
                // new role ignoring case. If it matches, AddRole is still called with the same
                // role.
                if (!existingRole.IsBlank() && !existingRole.EqualsIgnoreCase(role))
                {
                    RemoveRole(userProfile, existingRole);
                }

                AddRole(userProfile, role);
            }
            else
            {
                // A non-standard role is added next to the existing roles, and nothing is removed.
                AddRole(userProfile, role);
            }
        }

        public virtual string GetRoleName(UserProfile userProfile)
        {
            // Takes the first role, in the order the authentication service returns them, that is
            // in StandardRoles. It returns an empty string, not null, when there is none.
            return this.GetRoles(userProfile).FirstOrDefault(role => this.StandardRoles.Contains(role)) ?? string.Empty;
        }

        public virtual IEnumerable<string> GetRoles(UserProfile userProfile)
        {
            return this.AuthenticationService.Value.GetRolesForUser(userProfile.UserName).Select(r => r.RoleName);
        }

        public virtual void AddRole(UserProfile userProfile, string roleName)
        {
            this.AuthenticationService.Value.AddUserToRole(userProfile.UserName, roleName);
        }

        public virtual void RemoveRole(UserProfile userProfile, string roleName)
        {
            this.AuthenticationService.Value.RemoveUserFromRole(userProfile.UserName, roleName);
        }

        public virtual void AssignCustomer(UserProfile userProfile, Customer customer)
        {
            // The Contains check prevents the same customer from being added twice, using the
            // collection's own equality.
            if (!userProfile.Customers.Contains(customer))
            {
                userProfile.Customers.Add(customer);
            }
        }

        public virtual void UnassignCustomer(UserProfile userProfile, Customer customer)
        {
            // Removing a customer that is not assigned does nothing.
            if (userProfile.Customers.Contains(customer))
            {
                userProfile.Customers.Remove(customer);
            }
        }
    }
}
