/*
 * Builds the forbidden-access error page under an existing ErrorPage. It hides the page from
 * navigation and exempts it from sign-in, then adds a title widget, any widget built from old
 * content, and a fixed rich-text message.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    public class ForbiddenErrorPageCreator : AbstractContentCreator<ForbiddenErrorPage>
    {
        protected override ForbiddenErrorPage Create()
        {
            var currentDate = DateTimeProvider.Current.Now;

            // The parent type matches the AllowedParents attribute on ForbiddenErrorPage.
            var page = this.InitializePageWithParentType<ForbiddenErrorPage>(typeof(ErrorPage));
            page.Name = page.Title = "Unauthorized Access";

            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;

            this.SaveItem(page, currentDate);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), currentDate);

            // When "ErrorPage_401" old content exists, its widget lands between the title and the
            // message in the Content zone.
            this.CreateWidgetFromOldContentIfItExists("ErrorPage_401", "Content", page, currentDate);

            var contentWidget = this.InitializeWidget<RichContent>("Content", page);
            contentWidget.Body = "We're sorry. You do not have permissions to view the page you are trying to visit.";
            this.SaveItem(contentWidget, currentDate);

            return page;
        }
    }
}
