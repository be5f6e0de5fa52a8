/*
 * Creates the page that is shown when a password-reset link is no longer valid. It is built the
 * same way as the expired activation page: a child of My Account that is hidden from navigation
 * and excluded from the sign-in requirement. Only the name, title, URL and the wording of its
 * single rich-content block differ. The page is saved before its widget, and both share one
 * timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class ExpiredResetPasswordLinkPageCreator : AbstractContentCreator<ExpiredResetPasswordLinkPage>
    {
        protected override ExpiredResetPasswordLinkPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<ExpiredResetPasswordLinkPage>(typeof(MyAccountPage));
            page.Name = "Expired Reset Password Link";
            page.Title = "Expired Reset Password Link";
            page.Url = "/MyAccount/ExpiredResetPasswordLink";
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, date);

            var richContentWidget = InitializeWidget<RichContent>(ZoneName.Content, page);
            // A verbatim string, so each doubled quote becomes a single quote in the stored HTML.
            // The link sends the user back to sign in to request a fresh reset.
            richContentWidget.Body =
                @"<div>
    <h2>Reset password link has expired</h2>
    <div>The link you used for resetting your password is invalid. Please get a new link by trying <a href=""/RedirectTo/SignInPage"" braretia-redirect-to-sign-in return-to-url=""false"">Forgot Password</a> again.</div>
</div>";
            SaveItem(richContentWidget, date);

            return page;
        }
    }
}
