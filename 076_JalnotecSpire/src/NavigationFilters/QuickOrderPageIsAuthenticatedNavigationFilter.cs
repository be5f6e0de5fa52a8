/*
 * A navigation filter that sends a visitor to sign-in when there is neither a signed-in nor a
 * remembered profile and storefront access requires sign-in to add to cart, with or without seeing
 * prices. Otherwise it returns null.
 */
using Jalnotec.Core.Spire;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

namespace Jalnotec.Spire.NavigationFilters
{
	public sealed class QuickOrderPageIsAuthenticatedNavigationFilter : BaseNavigationFilter
    {
	    private readonly SecuritySettings securitySettings;

		public QuickOrderPageIsAuthenticatedNavigationFilter(SecuritySettings securitySettings)
		{
		    this.securitySettings = securitySettings;
		}

		public override NavigationFilterResult Apply(NavigationFilterParameter parameter)
		{
			// A remembered profile alone is enough to pass. Under other access modes, such as
			// SignInRequiredToBrowse, this filter never redirects.
			if (parameter.SiteContext.UserProfileDto == null && parameter.SiteContext.RememberedUserProfileDto == null
				&& (this.securitySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToAddToCart || this.securitySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToAddToCartOrSeePrices))
			{
				return RedirectToSignInResult(parameter.SignInPageUrl, parameter.Url);
			}

			return null;
		}
	}
}
