/*
 * Creates and saves the Robots.txt page under the HomePage type, then fills its Text field from
 * old "robots.txt" content when such content exists.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.Common.Providers;

namespace Jalnotec.ContentLibrary.Pages
{
    public class RobotsTxtCreator : AbstractContentCreator<RobotsTxt>
    {

        protected override RobotsTxt Create()
        {
            var creationTime = DateTimeProvider.Current.Now;

            var page = InitializePageWithParentType<RobotsTxt>(typeof(HomePage), "");
            page.Name = "Robots.txt";
            SaveItem(page, creationTime);

            CreateContentItemFieldFromOldContentIfItExists("robots.txt", page, creationTime, "Text");

            return page;
        }
    }
}
