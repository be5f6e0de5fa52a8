/*
 * Defines the cart page type and a creator that builds it under the home page at /Cart, hidden
 * from navigation. The creator saves the page first and then saves each widget in the Content zone
 * in turn. The calls that migrate old top content and cross-sell text sit between the widget
 * saves, so that content lands in the same zone. The page, the widgets and the migrated content
 * all use one timestamp taken at the start.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.Cart.Services.Dtos;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Providers;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.Cart.Content
{
    public class CartPage : ContentPage, ICreatableContent
    {
        protected override string DefaultCssClass => "checkout-cart";
    }

    public class CartPageCreator : AbstractContentCreator<CartPage>
    {
        protected override CartPage Create()
        {
            // Read once so that the page and every widget saved below carry the same time. The
            // migration calls receive its DateTime part.
            var dateTimeStamp = DateTimeProvider.Current.Now;
            var page = this.InitializePageWithParentType<CartPage>(typeof(HomePage));
            page.Name = page.Title = "Cart";
            page.Url = "/Cart";
            page.ExcludeFromNavigation = true;
            this.SaveItem(page, dateTimeStamp);

            var pageTitle = this.InitializeWidget<PageTitle>("Content", page);
            this.SaveItem(pageTitle, dateTimeStamp);

            // Migrate any Cart2_TopContent HTML Content widgets and place them on the page
            this.CreateWidgetFromOldContentIfItExists("Cart2_TopContent", "Content", page, dateTimeStamp.DateTime);
            var cartView = this.InitializeWidget<CartView>("Content", page);
            this.SaveItem(cartView, dateTimeStamp);

            // Migrate any WebCrossSell1_FeaturedProductsText HTML Content widgets and place them on the page
            this.CreateWidgetFromOldContentIfItExists("WebCrossSell1_FeaturedProductsText", "Content", page, dateTimeStamp.DateTime);
            var carousel = this.InitializeWidget<ProductCarousel>("Content", page);
            // Two ProductCarousel widgets go on this page, and CarouselType is the only thing that
            // separates this cross-sell one from the recently viewed one below.
            carousel.CarouselType = ProductCarouselType.WebCrossSells;
            this.SaveItem(carousel, dateTimeStamp);

            // this creates the new recently viewed carousel
            var recentlyViewedCarousel = this.InitializeWidget<ProductCarousel>("Content", page);
            recentlyViewedCarousel.CarouselType = ProductCarouselType.RecentlyViewed;
            recentlyViewedCarousel.Title = "Recently Viewed";
            this.SaveItem(recentlyViewedCarousel, dateTimeStamp);

            return page;
        }
    }
}
