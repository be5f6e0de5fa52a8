/*
 * A navigation filter that enforces sign-in-to-browse. With no signed-in or remembered profile and
 * storefront access set to SignInRequiredToBrowse, it redirects to sign-in unless the page or the
 * parameter exempts it. Otherwise it returns null.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Spire.NavigationFilters
{
    public sealed class WebsiteNavigationFilter : BaseNavigationFilter
    {
        private readonly SecuritySettings securitySettings;

        public WebsiteNavigationFilter(SecuritySettings securitySettings)
        {
            this.securitySettings = securitySettings;
        }

        public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
        {
            // A null page gives false through ??. The page's general field
            // excludeFromSignInRequired, read with a false default, is then ORed with the
            // parameter's own flag, so either one being true exempts the page.
            var excludeFromSignInRequired = parameter.Page?.GetGeneralFieldValue<bool>("excludeFromSignInRequired", false) ?? false;
            excludeFromSignInRequired = excludeFromSignInRequired || parameter.ExcludeFromSignInRequired;
            if (parameter.SiteContext.UserProfileDto == null && parameter.SiteContext.RememberedUserProfileDto == null
                && this.securitySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse && !excludeFromSignInRequired)
            {
                return RedirectToSignInResult(parameter.SignInPageUrl, parameter.Url);
            }

            return null;
        }
    }
}
