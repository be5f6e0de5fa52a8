/*
 * Describes the account management settings group: a Name matching its dependency name, a spaced
 * display label, a one-line summary, and an empty long description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.AccountManagement
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("AccountManagement")]
    public class AccountManagementPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "AccountManagement";

        public override string Label => "Account Management";

        public override string ShortDescription => "Configure address requirements, customer account defaults, and storefront permissions.";

        public override string Description => string.Empty;
    }
}
