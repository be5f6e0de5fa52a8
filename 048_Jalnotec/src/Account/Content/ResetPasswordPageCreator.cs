/*
 * Creates the Reset Password page under My Account, hidden from navigation and excluded from the
 * sign-in requirement. The page is saved first, then a title widget and the reset-password view
 * are added to its Content zone in that order. Every item shares one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class ResetPasswordPageCreator : AbstractContentCreator<ResetPasswordPage>
    {
        protected override ResetPasswordPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<ResetPasswordPage>(typeof(MyAccountPage));
            page.Name = "Reset Password";
            // This assignment is discarded by the setter in ResetPasswordPage.
            page.Title = "Reset Password";
            page.Url = "/MyAccount/ResetPassword";
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, date);

            var titleWidget = InitializeWidget<PageTitle>(ZoneName.Content, page);
            SaveItem(titleWidget, date);

            var resetPasswordWidget = InitializeWidget<ResetPasswordView>(ZoneName.Content, page);
            SaveItem(resetPasswordWidget, date);

            return page;
        }
    }
}
