/*
 * Creates the root mobile Cart page, flagged as a mobile app page, and saves it. It then adds and
 * saves a single MobileCart widget in the page's "Content" zone, using the same timestamp.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileCartPageCreator : AbstractContentCreator<MobileCartPage>
    {
        protected override MobileCartPage Create()
        {
            var page = this.InitializePage<MobileCartPage>(null);
            page.Name = page.Title = "Cart";
            page.IsMobileAppPage = true;

            var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;

            this.SaveItem(page, date);

            var cartWidget = this.InitializeWidget<MobileCart>("Content", page);

            this.SaveItem(cartWidget, date);

            return page;
        }
    }
}
