/*
 * Filter run for MyAccountPage. When there is no current user profile, it returns a result that
 * keeps the link displayed and replaces the action with a redirect to sign-in that carries the
 * page URL.
 */
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MyAccountIsAuthorizedPage : IFilter<MyAccountPage>
    {
        protected readonly IActionResultFactory ActionResultFactory;

        public MyAccountIsAuthorizedPage(IActionResultFactory actionResultFactory)
        {
            ActionResultFactory = actionResultFactory;
        }

        public FilterResult Execute(MyAccountPage page, IContextProvider contextProvider)
        {
            if (contextProvider.CurrentUserProfile == null)
            {
                return new FilterResult
                {
                    DisplayLink = true,
                    ReplacementAction = ActionResultFactory.RedirectToSignIn(page.Url)
                };
            }

            // A signed-in user gets null, so this filter supplies no replacement action.
            return null;
        }
    }
}
