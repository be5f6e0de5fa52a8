/*
 * Builds the default "Page Not Found" page under the ErrorPage type, hidden from navigation and
 * open without sign-in. Into its Content zone it adds, in order, a page title widget, any widget
 * made from old content keyed ErrorPage_404, and a rich content block. Every item is saved with
 * the same creation time.
 */
using Jalnotec.WebFramework.Content;
using Jalnotec.Common.Providers;

namespace Jalnotec.ContentLibrary.Pages
{
    public class NotFoundErrorPageCreator : AbstractContentCreator<NotFoundErrorPage>
    {
        protected override NotFoundErrorPage Create()
        {
            var creationTime = DateTimeProvider.Current.Now;

            var notFoundErrorPage  = InitializePageWithParentType<NotFoundErrorPage>(typeof(ErrorPage), "");
            notFoundErrorPage.Name = notFoundErrorPage.Title = "Page Not Found";
            notFoundErrorPage.ExcludeFromNavigation = true;
            notFoundErrorPage.ExcludeFromSignInRequired = true;
            SaveItem(notFoundErrorPage, creationTime);

            SaveItem(InitializeWidget<Widgets.PageTitle>("Content", notFoundErrorPage), creationTime);

            CreateWidgetFromOldContentIfItExists("ErrorPage_404", "Content", notFoundErrorPage, creationTime);

            var richContent = InitializeWidget<Widgets.RichContent>("Content", notFoundErrorPage);
            // The three list links point to "#"; only the homepage link leads anywhere.
            richContent.Body = @"
                <h3>You might want to try one of these links:</h3>

                <ul>
                    <li><a href=""#"">Link 1</a></li>
                    <li><a href=""#"">Link 2</a></li>
                    <li><a href=""#"">Link 3</a></li>
                </ul>

                <h3>Or head back to the <a href=""/"">homepage</a>.</h3>";
            SaveItem(richContent, creationTime);

            return notFoundErrorPage;
        }
    }
}
