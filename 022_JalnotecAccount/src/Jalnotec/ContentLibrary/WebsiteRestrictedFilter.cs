/*
 * Gates content pages on restricted websites. Anonymous visitors are sent to sign-in, and users
 * whose bill-to customer is missing or not linked to the current website are sent to the
 * change-customer page.
 */
namespace Jalnotec.ContentLibrary
{
    using System.Linq;

    using Jalnotec.ContentLibrary.Filters;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Mvc;

    [DependencyOrder(800)]
    public class WebsiteRestrictedFilter : BaseFilter<ContentPage>
    {
        public WebsiteRestrictedFilter(IActionResultFactory actionResultFactory)
            : base(actionResultFactory)
        {
        }

        public override FilterResult Execute(ContentPage page)
        {
            var currentWebsite = SiteContext.Current.WebsiteDto;
            // The sign-in and change-customer pages are exempt so the redirects below can land on
            // them instead of redirecting again.
            if (currentWebsite != null && currentWebsite.IsRestricted && page is not Jalnotec.Account.Content.ChangeCustomerPage && page is not
Jalnotec.Account.Content.SignInPage)
            {
                if (SiteContext.Current.UserProfileDto == null)
                {
                    return this.RedirectToSignIn(page, true);
                }

                var customer = SiteContext.Current.BillTo;
                // A customer with no websites is also redirected, because All returns true for an
                // empty list.
                if (customer == null || customer.Websites.ToList().All(o => o.Id != currentWebsite.Id))
                {
                    return this.RedirectToChangeCustomerPage(page, true);
                }
            }

            // Null means this filter lets the page through.
            return null;
        }
    }
}
