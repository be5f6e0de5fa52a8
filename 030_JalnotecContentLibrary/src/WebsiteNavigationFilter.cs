/*
 * Decides, before a content page is shown, whether an anonymous visitor must sign in first. It
 * steps in only when there is neither a current nor a remembered user profile, storefront access
 * is set to `SignInRequiredToBrowse`, and the page is not marked `ExcludeFromSignInRequired`. In
 * that case it returns a redirect to sign-in that carries the page URL, so the visitor can come
 * back to it. In every other case it returns null, which leaves the page as it is.
 */
namespace Jalnotec.ContentLibrary
{
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    /// <summary>
    /// Registration order among the `ContentPage` filters.
    /// </summary>
    [DependencyOrder(900)]
    public class WebsiteNavigationFilter : IFilter<ContentPage>
    {
        protected readonly IActionResultFactory ActionResultFactory;
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly SecuritySettings SecuritySettings;

        public WebsiteNavigationFilter(IActionResultFactory actionResultFactory, IUnitOfWorkFactory unitOfWorkFactory, SecuritySettings securitySettings)
        {
            this.ActionResultFactory = actionResultFactory;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SecuritySettings = securitySettings;
        }

        public FilterResult Execute(ContentPage page)
        {
            if (SiteContext.Current.UserProfileDto == null && SiteContext.Current.RememberedUserProfileDto == null && this.SecuritySettings.StorefrontAccess == StorefrontAccess.SignInRequiredToBrowse)
            {
                if (!page.ExcludeFromSignInRequired)
                {
                    // `DisplayLink` is true, so the page can still be listed, while the request
                    // itself is replaced by the sign-in redirect.
                    return new FilterResult
                    {
                        DisplayLink = true,
                        ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url)
                    };
                }
            }

            return null;
        }
    }
}
