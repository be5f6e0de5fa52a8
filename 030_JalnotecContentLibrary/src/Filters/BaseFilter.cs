/*
 * Abstract base for page filters over ContentPage types. Subclasses implement Execute. The helpers
 * build a FilterResult whose replacement action comes from the shared factory and redirects either
 * to sign-in or to the change-customer page for the page's URL.
 */
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.ContentLibrary.Filters
{
    public abstract class BaseFilter<T> : IFilter<T>
          where T : ContentPage
    {
        protected readonly IActionResultFactory ActionResultFactory;

        protected BaseFilter(IActionResultFactory actionResultFactory)
        {
            this.ActionResultFactory = actionResultFactory;
        }

        public abstract FilterResult Execute(T page);

        /// <summary>
        /// displayLink is copied into the result unchanged, and page.Url is handed to the factory
        /// when it builds the redirect.
        /// </summary>
        protected FilterResult RedirectToSignIn(T page, bool displayLink)
        {
            return new FilterResult { DisplayLink = displayLink, ReplacementAction = this.ActionResultFactory.RedirectToSignIn(page.Url) };
        }

        protected FilterResult RedirectToChangeCustomerPage(T page, bool displayLink)
        {
            return new FilterResult
            {
                DisplayLink = displayLink,
                ReplacementAction = this.ActionResultFactory.RedirectToChangeCustomerPage(page.Url),
            };
        }
    }
}
