/*
 * Creates the page that is shown when an account activation link is no longer valid. The page sits
 * under the My Account page, stays out of navigation and is excluded from the sign-in requirement.
 * Its only widget is a rich-content block with fixed HTML whose link goes to the sign-in redirect
 * route. The page is saved before the widget is initialized against it, and both share one
 * timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class ExpiredAccountActivationLinkPageCreator : AbstractContentCreator<ExpiredAccountActivationLinkPage>
    {
        protected override ExpiredAccountActivationLinkPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<ExpiredAccountActivationLinkPage>(typeof(MyAccountPage));
            page.Name = "Expired Account Activation Link";
            page.Title = "Expired Account Activation Link";
            page.Url = "/MyAccount/ExpiredAccountActivationLink";
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, date);

            var richContentWidget = InitializeWidget<RichContent>(ZoneName.Content, page);
            // This is a verbatim string, so each doubled quote becomes a single quote in the
            // stored HTML, and the line breaks and indentation are kept as written.
            richContentWidget.Body =
                @"<div>
    <h2>Account activation link has expired</h2>
    <div>The link you used for activating your account is invalid. Please get a new link by trying <a href=""/RedirectTo/SignInPage"" braretia-redirect-to-sign-in return-to-url=""false"">Forgot Password</a>.</div>
</div>";
            SaveItem(richContentWidget, date);

            return page;
        }
    }
}
