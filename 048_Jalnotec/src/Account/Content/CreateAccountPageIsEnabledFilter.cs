/*
 * Switches off the Create Account page when the storefront user-permission settings do not allow
 * creating accounts. Execute returns the base class's not-enabled result in that case, and null
 * otherwise.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.SystemSetting.Groups.AccountManagement;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Account.Content
{
    public class CreateAccountPageIsEnabledFilter : IsEnabledFilter<CreateAccountPage>
    {
        /// <summary>
        /// The settings are injected once and read on every Execute call, so a changed setting
        /// takes effect on the next request this filter handles.
        /// </summary>
        protected readonly StorefrontUserPermissionsSettings StorefrontUserPermissionsSettings;

        public CreateAccountPageIsEnabledFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, StorefrontUserPermissionsSettings storefrontUserPermissionsSettings)
            : base(actionResultFactory, unitOfWorkFactory)
        {
            this.StorefrontUserPermissionsSettings = storefrontUserPermissionsSettings;
        }

        public override FilterResult Execute(CreateAccountPage page)
        {
            if (!this.StorefrontUserPermissionsSettings.AllowCreateAccount)
            {
                return this.NotEnabledResult();
            }

            // Null is this filter's pass result; only a blocking case produces a FilterResult.
            return null;
        }
    }
}
