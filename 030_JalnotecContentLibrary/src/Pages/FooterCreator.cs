/*
 * Builds the default footer page with the default template turned off. Its Content zone holds a
 * two-column widget, with rich text in the left column and an email subscription widget in the
 * right.
 */
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    public class FooterCreator : AbstractContentCreator<Footer>
    {
        protected override Footer Create()
        {
            var footerPage = this.InitializePage<Footer>();
            footerPage.Name = footerPage.Title = "Footer";
            footerPage.UseDefaultTemplate = false;

            var currentDate = DateTimeProvider.Current.Now;

            this.SaveItem(footerPage, currentDate);

            // Each container is saved before its children are initialized. The two-column widget
            // must exist before its column widgets name it as parent.
            var divider = this.InitializeWidget<TwoColumn>("Content", footerPage);
            this.SaveItem(divider, currentDate);

            var leftContent = this.InitializeWidget<RichContent>("LeftColumn", divider);
            leftContent.Body = "<p>Powered by <a href='http://www.commerce-platform.example'>Jalnotec Commerce</a></p>";
            this.SaveItem(leftContent, currentDate);

            var rightContent = this.InitializeWidget<EmailSubscription>("RightColumn", divider);
            this.SaveItem(rightContent, currentDate);

            return footerPage;
        }
    }
}
