/*
 * Builds the default error page under the home page and fills its Content zone. It adds a title
 * widget, then a widget built from the "ErrorPage_Default" old content if that exists, then a
 * fixed rich-text message.
 */
using System;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;

namespace Jalnotec.ContentLibrary.Pages
{
    public class ErrorPageCreator : AbstractContentCreator<ErrorPage>
    {
        protected override ErrorPage Create()
        {
            var currentDate = DateTimeProvider.Current.Now;

            var page = this.InitializePageWithParentType<ErrorPage>(typeof(HomePage));
            page.Name = page.Title = "Unhandled Error";

            page.ExcludeFromNavigation = true;
            page.ExcludeFromSignInRequired = true;

            // The page is saved before any widget is created because each widget is initialized
            // with the page as its parent. Every item shares one timestamp.
            this.SaveItem(page, currentDate);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", page), currentDate);

            this.CreateWidgetFromOldContentIfItExists("ErrorPage_Default", "Content", page, currentDate.DateTime);

            var contentWidget = this.InitializeWidget<RichContent>("Content", page);
            contentWidget.Body = "We're sorry. An unhandled error has occurred and been reported.";
            this.SaveItem(contentWidget, currentDate);

            return page;
        }
    }
}
