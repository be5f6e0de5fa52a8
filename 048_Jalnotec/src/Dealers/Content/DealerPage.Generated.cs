/*
 * Defines the single-dealer page and its creator. The page's Title is read and written through
 * per-request storage, and page caching is turned off. The creator places the page under the
 * dealer locator page at /LocationFinder/Dealer. It hides the page from both navigation and site
 * search, then adds a breadcrumb and a DealerView widget to the "Content" zone.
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

    public class DealerPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "dealer-locator";

        /// <summary>
        /// Title lives in per-request storage. This lets DealerPreparer set it to the current
        /// dealer's name on each request instead of holding one shared value.
        /// </summary>
        public override string Title
        {
            get => GetPerRequestValue<string>(nameof(Title));
            set => SetPerRequestValue(nameof(Title), value);
        }

        /// <summary>
        /// Caching is disabled for this page, whose title changes with the dealer being shown.
        /// </summary>
        public override bool DisableCache => true;
    }
            #endregion

            #region Page Creator

    public class DealerPageCreator : AbstractContentCreator<DealerPage>
    {
        protected override DealerPage Create() {
            DateTimeOffset createdOn = DateTimeProvider.Current.Now;
            var currentPage = this.InitializePageWithParentType<DealerPage>(typeof(DealerLocatorPage), "");
            // This Title assignment goes through the per-request setter defined above.
            currentPage.Name = currentPage.Title = @"Dealer";
            currentPage.Url = @"/LocationFinder/Dealer";
            currentPage.ExcludeFromNavigation = true;
            // Also kept out of site search, on top of being hidden from navigation.
            currentPage.DisallowFromSiteSearch = true;
            SaveItem(currentPage, createdOn);

            var breadcrumbWidget = this.InitializeWidget<Breadcrumb>("Content", currentPage, "");
            SaveItem(breadcrumbWidget, createdOn);

            var dealerViewWidget = this.InitializeWidget<DealerView>("Content", currentPage, "");
            SaveItem(dealerViewWidget, createdOn);
            return currentPage;
        }
    }
            #endregion
}
