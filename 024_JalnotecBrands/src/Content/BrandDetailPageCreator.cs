/*
 * Creates the brand detail page and its default widget layout. Whether creation is allowed, and
 * whether the page already exists for the website, is decided by BrandsPageCreator's static
 * checks, which this class calls with its own services. Any message those checks return is logged
 * as an error. Create runs the same check first and throws with its message if the check fails. It
 * then saves the page and each widget, every widget after the page or container it is placed in,
 * all stamped with one timestamp.
 */
using System;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Data.Entities.Dtos.Interfaces;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Brands.Content
{
    public class BrandDetailPageCreator : AbstractContentCreator<BrandDetailPage>, IOptionalContentCreatorV2
    {
        private readonly IUnitOfWork unitOfWork;
        private readonly IUrlService urlService;
        private readonly CatalogGeneralSettings catalogGeneralSettings;
        private readonly IContentHelper contentHelper;
        private readonly IContentContextProvider contentContextProvider;
        private readonly ICatalogPathBuilder catalogPathBuilder;

        // ReSharper disable once SuggestBaseTypeForParameter
        public BrandDetailPageCreator(
            IUnitOfWorkFactory unitOfWorkFactory,
            CatalogGeneralSettings catalogGeneralSettings,
            IContentHelper contentHelper,
            IUrlService urlService,
            IContentContextProvider contentContextProvider,
            ICatalogPathBuilder catalogPathBuilder)
        {
            this.contentContextProvider = contentContextProvider;
            unitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.urlService = urlService;
            this.catalogGeneralSettings = catalogGeneralSettings;
            this.contentHelper = contentHelper;
            this.catalogPathBuilder = catalogPathBuilder;
        }

        /// <summary>
        /// This public entry point discards the message, but the private overload still logs it.
        /// </summary>
        public bool ShouldCreate() => ShouldCreate(out _);

        /// <summary>
        /// Reuses the brands listing page's creation check, passing the EnableBrands setting and
        /// null as its second argument.
        /// </summary>
        private bool ShouldCreate(out string message)
        {
            message = string.Empty;
            var result = BrandsPageCreator.ShouldCreate(
                catalogGeneralSettings.EnableBrands,
                null,
                unitOfWork,
                urlService,
                contentHelper,
                contentContextProvider,
                catalogPathBuilder,
                out message);

            LogMessage(message);

            return result;
        }

        public bool ExistsForWebsite(out string message)
        {
            var result = BrandsPageCreator.ExistsForWebsite(
                unitOfWork,
                urlService,
                contentHelper,
                contentContextProvider,
                catalogPathBuilder,
                out message);

            LogMessage(message);

            return result;
        }

        /// <summary>
        /// Only non-blank messages are logged, at error level, so a check that returns no message
        /// writes nothing.
        /// </summary>
        private void LogMessage(string message)
        {
            if (!message.IsBlank())
            {
                Common.Logging.LogHelper.For(this).Error(message);
            }
        }

        protected override BrandDetailPage Create()
        {
            // When creation is refused, this throws with the reason from the check instead of
            // returning a page.
            if (!ShouldCreate(out var errorMessage))
            {
                throw new Exception(errorMessage);
            }

            // The clock is read once so every item saved in this layout shares the same timestamp.
            var now = Common.Providers.DateTimeProvider.Current.Now;
            // The page is placed under the BrandsPage type. Name and Title are both "Brand
            // Detail", which BrandDetailPreparer replaces with the brand name at request time, and
            // the page is hidden from navigation, site search and robots.txt.
            var brandDetailPage = InitializePageWithParentType<BrandDetailPage>(typeof(BrandsPage), "");
            brandDetailPage.Name = brandDetailPage.Title = "Brand Detail";
            brandDetailPage.ExcludeFromNavigation = true;
            brandDetailPage.DisallowFromSiteSearch = true;
            brandDetailPage.DisallowInRobotsTxt = true;
            SaveItem(brandDetailPage, now);

            // Widgets are added to the page's "Content" zone in this order: breadcrumb, logo, two
            // containers, categories, product lines, then top sellers.
            var breadcrumb = InitializeWidget<Breadcrumb>("Content", brandDetailPage);
            SaveItem(breadcrumb, now);

            var brandLogo = InitializeWidget<BrandLogo>("Content", brandDetailPage);
            SaveItem(brandLogo, now);

            // The first container holds ShopAllProducts in its LeftColumn and VisitBrandWebsite in
            // its RightColumn. The container is saved before its children.
            var brandContainer1 = InitializeWidget<BrandContainer>("Content", brandDetailPage);
            SaveItem(brandContainer1, now);

            var shopAllProducts = InitializeWidget<ShopAllProducts>("LeftColumn", brandContainer1);
            SaveItem(shopAllProducts, now);

            var visitBrandWebsite = InitializeWidget<VisitBrandWebsite>("RightColumn", brandContainer1);
            SaveItem(visitBrandWebsite, now);

            // The second container pairs BrandImage in LeftColumn with BrandContent in
            // RightColumn.
            var brandContainer2 = InitializeWidget<BrandContainer>("Content", brandDetailPage);
            SaveItem(brandContainer2, now);

            var brandImage = InitializeWidget<BrandImage>("LeftColumn", brandContainer2);
            SaveItem(brandImage, now);

            var brandContent = InitializeWidget<BrandContent>("RightColumn", brandContainer2);
            SaveItem(brandContent, now);

            var brandCategories = InitializeWidget<BrandCategories>("Content", brandDetailPage);
            SaveItem(brandCategories, now);

            var productLines = InitializeWidget<ProductLines>("Content", brandDetailPage);
            SaveItem(productLines, now);

            // A general ProductCarousel, set to the TopSellers type with its own title before it
            // is saved.
            var topSellers = InitializeWidget<ProductCarousel>("Content", brandDetailPage);
            topSellers.CarouselType = ProductCarouselType.TopSellers;
            topSellers.Title = "Top Sellers";
            SaveItem(topSellers, now);

            return brandDetailPage;
        }
    }
}
