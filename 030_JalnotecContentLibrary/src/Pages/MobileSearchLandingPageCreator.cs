/*
 * Creates the root mobile Search page, flagged as a mobile app page, and saves it. It then adds a
 * MobileSearchHistory widget titled "Search History" to the page's "Content" zone, saving both
 * with the same timestamp.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileSearchLandingPageCreator : AbstractContentCreator<MobileSearchLandingPage>
    {
        protected override MobileSearchLandingPage Create()
        {
            var page = this.InitializePage<MobileSearchLandingPage>(null);
            page.Name = page.Title = "Search";
            page.IsMobileAppPage = true;

            var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;

            this.SaveItem(page, date);

            var settingsWidget = this.InitializeWidget<MobileSearchHistory>("Content", page);
            settingsWidget.Title = "Search History";

            this.SaveItem(settingsWidget, date);

            return page;
        }
    }
}
