/*
 * Creates the Sign In page under My Account, hidden from navigation. A title widget is added
 * first. Up to two legacy content blocks go into the TopContent zone, each only if it exists. The
 * sign-in view is added last, and its CreateAccountContent field is then filled from legacy
 * content when that content exists. Everything shares one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class SignInPageCreator : AbstractContentCreator<SignInPage>
    {
        protected override SignInPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<SignInPage>(typeof(MyAccountPage));
            page.Name = page.Title = "Sign In";
            page.Url = "/MyAccount/SignIn";
            page.ExcludeFromNavigation = true;
            // This assignment has no lasting effect, because SignInPage's setter ignores it and
            // its getter always returns true.
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, date);

            var titleWidget = InitializeWidget<PageTitle>(ZoneName.Content, page);
            SaveItem(titleWidget, date);

            CreateWidgetFromOldContentIfItExists("SignIn1_SignInContent", ZoneName.TopContent, page, date);
            CreateWidgetFromOldContentIfItExists("SignIn2_SignInContent", ZoneName.TopContent, page, date);

            var signInWidget = InitializeWidget<SignInView>(ZoneName.Content, page);
            SaveItem(signInWidget, date);

            // This runs after the sign-in view has been saved, because the legacy text is written
            // into that widget's "CreateAccountContent" field.
            CreateContentItemFieldFromOldContentIfItExists("SignIn1_CreateNewAccountContent", signInWidget, date, "CreateAccountContent");

            return page;
        }
    }
}
