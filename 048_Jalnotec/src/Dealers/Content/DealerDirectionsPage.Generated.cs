/*
 * Defines the dealer directions page, its creator and its directions view widget. The creator
 * places the page under the dealer locator page at /LocationFinder/Directions and hides it from
 * navigation. After saving the page, it adds a breadcrumb, a page title and the directions view to
 * the page's "Content" zone. Each item is saved as it is created. The widget type may be placed
 * only on this page type.
 */
namespace Jalnotec.Dealers.Content
{
    using System;
    using Jalnotec.Common.Providers;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.Content.Interfaces;

            #region Page

    public class DealerDirectionsPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "dealer-locator";
    }
            #endregion

            #region Page Creator

    public class DealerDirectionsPageCreator : AbstractContentCreator<DealerDirectionsPage>
    {
        protected override DealerDirectionsPage Create() {
            // The timestamp is read once, so the page and all three widgets share the same
            // creation time.
            DateTimeOffset createdOn = DateTimeProvider.Current.Now;
            var currentPage = this.InitializePageWithParentType<DealerDirectionsPage>(typeof(DealerLocatorPage), "");
            // The chained assignment sets both Name and Title to the same text.
            currentPage.Name = currentPage.Title = @"Dealer Directions";
            currentPage.Url = @"/LocationFinder/Directions";
            currentPage.ExcludeFromNavigation = true;
            SaveItem(currentPage, createdOn);

            // Widgets are created in display order within the "Content" zone: breadcrumb, title,
            // then the directions view.
            var breadcrumbWidget = this.InitializeWidget<Breadcrumb>("Content", currentPage, "");
            SaveItem(breadcrumbWidget, createdOn);

            var pageTitleWidget = this.InitializeWidget<PageTitle>("Content", currentPage, "");
            // Adds "directions" next to the "locate-head" class that the locator page's title also
            // uses.
            pageTitleWidget.CssClass = "locate-head directions";
            SaveItem(pageTitleWidget, createdOn);

            var dealerDirectionsViewWidget = this.InitializeWidget<DealerDirectionsView>("Content", currentPage, "");
            SaveItem(dealerDirectionsViewWidget, createdOn);
            return currentPage;
        }
    }
            #endregion

            #region Widget

    /// <summary>
    /// Restricts this widget so it can be added only to a DealerDirectionsPage.
    /// </summary>
    [AllowedParents(typeof(DealerDirectionsPage))]
    public class DealerDirectionsView : ContentWidget
    {
    }
            #endregion
}
