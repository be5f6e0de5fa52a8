/*
 * Guards MyAccountPage: when there is no user profile, or the profile is a guest, Execute returns
 * a result that sets DisplayLink and replaces the page with a redirect to sign-in, passing the
 * page's Url. Otherwise it returns null.
 */
using Jalnotec.Core.Context;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MyAccountPageFilter : IFilter<MyAccountPage>
    {
        protected readonly IActionResultFactory ActionResultFactory;

        public MyAccountPageFilter(IActionResultFactory actionResultFactory)
        {
            this.ActionResultFactory = actionResultFactory;
        }

        public FilterResult Execute(MyAccountPage page)
        {
            if (SiteContext.Current.UserProfileDto == null || SiteContext.Current.UserProfileDto.IsGuest)
            {
                return new FilterResult { DisplayLink = true, ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url) };
            }

            return null;
        }
    }
}
