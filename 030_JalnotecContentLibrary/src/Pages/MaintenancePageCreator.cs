/*
 * Creates a root-level Maintenance page and saves it, then adds one RichContent widget to its
 * "Content" zone carrying a centered welcome heading and a notice that the site is under
 * maintenance, saving both with the same timestamp.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MaintenancePageCreator : AbstractContentCreator<MaintenancePage>
    {
        protected override MaintenancePage Create()
        {
            var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;

            // Passing null as the parent makes this a root page.
            var maintenancePage = this.InitializePage<MaintenancePage>(null);
            maintenancePage.Name = maintenancePage.Title = "Maintenance";

            this.SaveItem(maintenancePage, date);

            var maintenancePageContent = this.InitializeWidget<RichContent>("Content", maintenancePage);
            maintenancePageContent.Body = @"<h1 style=""text-align: center;"">Welcome to our website</h1>
                  <p style=""text-align: center;"">
                    <strong>Our site is currently under maintenance and will be back online shortly</strong>
                  </p>";

            this.SaveItem(maintenancePageContent, date);

            return maintenancePage;
        }
    }
}
