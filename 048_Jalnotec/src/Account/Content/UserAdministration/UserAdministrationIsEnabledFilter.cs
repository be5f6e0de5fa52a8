/*
 * Blocks user administration pages when the storefront setting UserAdministrationEnabled is off.
 * The filter is typed on UserAdministrationContentPage, the base of the list, setup and ship-to
 * pages. Execute reads the setting on each call. It returns null while the setting is on and the
 * base class's not-enabled result while it is off.
 */
namespace Jalnotec.Account.Content.UserAdministration
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    public class UserAdministrationIsEnabledFilter : IsEnabledFilter<UserAdministrationContentPage>
    {
        protected readonly StorefrontUserPermissionsSettings StorefrontUserPermissionsSettings;

        public UserAdministrationIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.StorefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
        }

        public override FilterResult Execute(UserAdministrationContentPage page)
        {
            return this.StorefrontUserPermissionsSettings.UserAdministrationEnabled ? null : this.NotEnabledResult();
        }
    }
}
