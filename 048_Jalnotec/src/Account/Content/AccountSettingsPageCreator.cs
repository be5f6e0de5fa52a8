/*
 * Builds and saves the Account Settings page under the MyAccountPage parent, then adds a
 * breadcrumb, a page title, any old top content and the settings view to its Content zone. One
 * timestamp is read up front and passed to every save, so all created items share it.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class AccountSettingsPageCreator : AbstractContentCreator<AccountSettingsPage>
    {
        protected override AccountSettingsPage Create()
        {
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<AccountSettingsPage>(typeof(MyAccountPage));
            page.Name = page.Title = "Account Settings";
            page.Url = "/Account/Settings";
            SaveItem(page, now);

            var breadcrumb = InitializeWidget<Breadcrumb>("Content", page);
            SaveItem(breadcrumb, now);

            var pageTitle = InitializeWidget<PageTitle>("Content", page);
            SaveItem(pageTitle, now);

            CreateWidgetFromOldContentIfItExists("Settings1_TopContent", "Content", page, now);

            var view = InitializeWidget<AccountSettingsView>("Content", page);
            SaveItem(view, now);

            // The view is saved before its two message fields are filled from the named old
            // content keys; nameof ties each target to the view's property name, which is also the
            // key the view stores the value under.
            CreateContentItemFieldFromOldContentIfItExists("Settings1_ChangePasswordSuccessMessage", view, now, nameof(view.PasswordChangedMessage));
            CreateContentItemFieldFromOldContentIfItExists("Settings1_ManageSubscriptionSuccessMessage", view, now, nameof(view.SubscriptionChangedMessage));

            return page;
        }
    }
}
