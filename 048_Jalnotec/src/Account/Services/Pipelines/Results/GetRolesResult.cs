/*
 * Pipeline result filled by pipes such as GetRoles, which assigns a new list to every property.
 */
namespace Jalnotec.Account.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;
    using System.Collections.Generic;

    /// <summary>
    /// The role names that each permission of user administration and approval allows.
    /// </summary>
    public class GetRolesResult : PipeResultBase
    {
        /// <summary>
        /// IList, so a later pipe can add or remove names; GetRoles varies only this list with
        /// settings.
        /// </summary>
        public IList<string> StandardRoles { get; set; }

        public IList<string> VmiRoles { get; set; }

        public IList<string> RolesThatCanAddUsers { get; set; }

        public IList<string> RolesThatCanUpdateUsers { get; set; }

        public IList<string> RolesThatCanViewUsers { get; set; }

        public IList<string> RolesThatCanViewApprovals { get; set; }

        public IList<string> RolesThatCanBeApprovers { get; set; }

        public IList<string> RolesThatRequireApprover { get; set; }
    }
}
