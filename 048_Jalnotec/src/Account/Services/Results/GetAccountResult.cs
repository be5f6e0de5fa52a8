/*
 * An account view as the account service returns it: roles come as raw and translated strings, and
 * approval rights as flags.
 */
namespace Jalnotec.Account.Services.Results
{
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using System.Collections.Generic;

    /// <summary>
    /// An account: its user profile, roles and approvers.
    /// </summary>
    public class GetAccountResult : ResultBase
    {
        public UserProfile UserProfile { get; set; }

        public string Role { get; set; }

        public string RoleTranslated { get; set; }

        /// <summary>
        /// Kept apart from Role, so a user can hold a standard role and a VMI role at once;
        /// GetRoles lists VMI_Admin and VMI_User as the VMI roles.
        /// </summary>
        public string VmiRole { get; set; }

        public string VmiRoleTranslated { get; set; }

        public bool IsLockedOut { get; set; }

        public bool IsSubscribed { get; set; }

        public bool CanApproveOrders { get; set; }

        public bool CanViewApprovalOrders { get; set; }

        public string DefaultLocation { get; set; }

        public ICollection<string> AvailableApprovers { get; set; }

        public ICollection<string> AvailableRoles { get; set; }

        public IDictionary<string, string> AvailableRolesTranslated { get; set; }
    }
}
