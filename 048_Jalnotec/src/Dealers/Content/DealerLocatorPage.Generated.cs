/*
 * Defines the dealer locator page, its creator and its locator view widget. The creator places the
 * page under the home page at /LocationFinder and keeps it out of navigation. It then adds a
 * breadcrumb, a page title and the locator view to the "Content" zone, saving each item as it goes
 * with one shared timestamp. This page type is the parent that the directions and single-dealer
 * page creators look up.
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

    public class DealerLocatorPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "dealer-locator";
    }
            #endregion

            #region Page Creator

    public class DealerLocatorPageCreator : AbstractContentCreator<DealerLocatorPage>
    {
        protected override DealerLocatorPage Create() {
            DateTimeOffset createdOn = DateTimeProvider.Current.Now;
            // The home page is the parent, so /LocationFinder sits directly below the site root in
            // the page tree.
            var currentPage = this.InitializePageWithParentType<DealerLocatorPage>(typeof(HomePage), "");
            currentPage.Name = @"Location Finder";
            currentPage.Title = @"Location Finder";
            currentPage.Url = @"/LocationFinder";
            // Hidden from navigation, so it is not listed in menus that honour this flag.
            currentPage.ExcludeFromNavigation = true;
            SaveItem(currentPage, createdOn);

            var breadcrumbWidget = this.InitializeWidget<Breadcrumb>("Content", currentPage, "");
            SaveItem(breadcrumbWidget, createdOn);

            var pageTitleWidget = this.InitializeWidget<PageTitle>("Content", currentPage, "");
            // Uses only "locate-head"; the directions page adds "directions" on top of it.
            pageTitleWidget.CssClass = "locate-head";
            SaveItem(pageTitleWidget, createdOn);

            var dealerLocatorViewWidget = this.InitializeWidget<DealerLocatorView>("Content", currentPage, "");
            SaveItem(dealerLocatorViewWidget, createdOn);
            return currentPage;
        }
    }
            #endregion

            #region Widget

    /// <summary>
    /// Restricts this widget so it can be added only to a DealerLocatorPage.
    /// </summary>
    [AllowedParents(typeof(DealerLocatorPage))]
    public class DealerLocatorView : ContentWidget
    {
    }
            #endregion
}
