/*
 * Creates the cart reminder unsubscribe page under MyAccountPage and puts its unsubscribe view in
 * the Content zone, saving both with one timestamp.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Account.Content
{
    public class CartReminderUnsubscribePageCreator : AbstractContentCreator<CartReminderUnsubscribePage>
    {
        protected override CartReminderUnsubscribePage Create()
        {
            var now = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<CartReminderUnsubscribePage>(typeof(MyAccountPage));
            page.Name = "Cart Reminder Unsubscribe";
            page.Title = "Cart Reminder Unsubscribe";
            page.Url = "/MyAccount/CartReminderUnsubscribe";
            // Header, footer and navigation are hidden, and the page is excluded from the sign-in
            // requirement, so it opens for a visitor who is not signed in.
            page.HideHeader = true;
            page.HideFooter = true;
            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;
            SaveItem(page, now);

            var view = InitializeWidget<CartReminderUnsubscribeView>("Content", page);
            SaveItem(view, now);

            return page;
        }
    }
}
