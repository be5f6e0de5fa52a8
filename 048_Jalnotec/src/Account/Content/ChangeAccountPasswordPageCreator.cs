/*
 * Creates the Change Password page as a child of AccountSettingsPage, hidden from navigation. It
 * then adds a breadcrumb, a page title, any old top content and the password view, saving each
 * with one shared timestamp.
 */
namespace Jalnotec.Account.Content
{
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.WebFramework.Content;

    public class ChangeAccountPasswordPageCreator : AbstractContentCreator<ChangeAccountPasswordPage>
    {
        protected override ChangeAccountPasswordPage Create()
        {
            var now = DateTimeProvider.Current.Now;

            var page = this.InitializePageWithParentType<ChangeAccountPasswordPage>(typeof(AccountSettingsPage));
            page.Name = page.Title = "Change Password";
            page.Url = "/Account/Settings/ChangePassword";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, now);

            var breadcrumb = this.InitializeWidget<Breadcrumb>("Content", page);
            this.SaveItem(breadcrumb, now);

            var pageTitle = this.InitializeWidget<PageTitle>("Content", page);
            this.SaveItem(pageTitle, now);

            this.CreateWidgetFromOldContentIfItExists("Settings1_TopContent", "Content", page, now);

            var view = this.InitializeWidget<ChangeAccountPasswordView>("Content", page);
            this.SaveItem(view, now);

            // Uses the same old success-message key as the settings page creator, so both views
            // can start from the same text.
            this.CreateContentItemFieldFromOldContentIfItExists("Settings1_ChangePasswordSuccessMessage", view, now, nameof(view.PasswordChangedMessage));

            return page;
        }
    }
}
