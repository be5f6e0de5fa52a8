/*
 * Creates the Create Account content page as a child of the My Account page, hidden from
 * navigation and excluded from the sign-in requirement. The page is saved first, then its Content
 * zone gets three widgets in order: a page title, an instruction widget copied from legacy content
 * when that content exists, and the account-creation view. Every item is saved with the one
 * timestamp read at the start.
 */
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Content;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;

namespace Jalnotec.Account.Content
{
    public class CreateAccountPageCreator : AbstractContentCreator<CreateAccountPage>
    {
        protected override CreateAccountPage Create()
        {
            var date = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<CreateAccountPage>(typeof(MyAccountPage));
            page.Name = page.Title = "Create Account";
            page.Url = "/MyAccount/CreateAccount";
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, date);

            var titleWidget = InitializeWidget<PageTitle>(ZoneName.Content, page);
            SaveItem(titleWidget, date);

            // This widget is added only if the legacy "CreateAccount1_PageInstruction" content
            // exists. Unlike the SaveItem calls, it is passed the DateTime part of the shared
            // timestamp.
            CreateWidgetFromOldContentIfItExists("CreateAccount1_PageInstruction", ZoneName.Content, page, date.DateTime);

            var createAccountWidget = InitializeWidget<CreateAccountView>(ZoneName.Content, page);
            SaveItem(createAccountWidget, date);

            return page;
        }
    }
}
