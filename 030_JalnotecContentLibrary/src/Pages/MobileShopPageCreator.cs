/*
 * Builds the root mobile Shop page with two widgets in its "Content" zone: a list-layout
 * MobileLinkList holding Categories and QuickOrder actions, and a ProductCarousel of top sellers.
 * The page is saved first, then the link list, then both actions, then the carousel, all with one
 * timestamp.
 */
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class MobileShopPageCreator : AbstractContentCreator<MobileShopPage>
    {
        protected override MobileShopPage Create()
        {
            var page = this.InitializePage<MobileShopPage>(null);
            page.Name = page.Title = "Shop";
            page.IsMobileAppPage = true;

            var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;

            this.SaveItem(page, date);

            var linkList = this.InitializeWidget<MobileLinkList>("Content", page);
            // Set explicitly to 0; the ProductCarousel added later is given no SortOrder here.
            linkList.SortOrder = 0;
            linkList.Layout = "List";

            this.SaveItem(linkList, date);

            var linkListAction1 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", linkList);
            // These actions are stored as the enum member names "Categories" and "QuickOrder".
            linkListAction1.Type = MobileLinkListActionType.Categories.ToString();

            var linkListAction2 = this.InitializeWidget<MobileLinkListAction>("Mobile Link List Actions", linkList);
            linkListAction2.Type = MobileLinkListActionType.QuickOrder.ToString();

            this.SaveItem(linkListAction1, date);
            this.SaveItem(linkListAction2, date);

            var productCarousel = this.InitializeWidget<ProductCarousel>("Content", page);
            productCarousel.CarouselType = ProductCarouselType.TopSellers;
            productCarousel.Title = "Top Sellers";

            this.SaveItem(productCarousel, date);

            return page;
        }
    }
}
