/*
 * Builds the starting page tree for the current website: a root home page at "/" holding a hero
 * carousel and a cross-sell carousel, with Products, About Us and Contact Us pages beneath it.
 * Create first refuses to run if a HomePage content item already exists for the website. It then
 * initializes each page or widget, sets its fields and saves it with one shared timestamp. Every
 * parent is saved before any child that names it, and the method returns the home page it built.
 */
using System.Linq;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.ContentLibrary.Pages
{
    public class HomePageCreator : AbstractContentCreator<HomePage>
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        public HomePageCreator(IUnitOfWorkFactory unitOfWorkFactory)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
        }

        protected override HomePage Create()
        {
            // Matches on the stored Class name together with the current website's Id, so a
            // HomePage that belongs to another website does not block creation here.
            if (UnitOfWorkFactory.GetUnitOfWork().GetRepository<ContentItem>().GetTable().Any(o => o.Class == nameof(HomePage) && o.WebsiteId == ContentContextProvider.CurrentWebsite.Id))
            {
                throw new System.InvalidOperationException($"{nameof(HomePage)} creator is being run, but a {nameof(HomePage)} already exists for this website. This should never happen, the DB will need to be manually examined and fixed. (WebsiteId: {ContentContextProvider.CurrentWebsite.Id})");
            }

            // Taken once and passed to every SaveItem call, so all items created in this run carry
            // the same date.
            var date = Jalnotec.Common.Providers.DateTimeProvider.Current.Now;

            // A null parent makes this the root page; every later page passes homePage as its
            // parent instead.
            var homePage = this.InitializePage<HomePage>(null);
            homePage.Name = homePage.Title = "Home";
            homePage.Url = "/";
            homePage.ExcludeFromSignInRequired = true;

            this.SaveItem(homePage, date);

            var heroWidget = this.InitializeWidget<Carousel>("Content", homePage);

            this.SaveItem(heroWidget, date);

            // Both slides go into the carousel's "Carousel Slides" zone rather than the page's
            // "Content" zone, so they nest under heroWidget.
            var heroImage1 = this.InitializeWidget<RichContent>("Carousel Slides", heroWidget);
            heroImage1.Body = @"<p><img src='/SystemResources/images/sample/content1.png'/></p>";

            this.SaveItem(heroImage1, date);

            var heroImage2 = this.InitializeWidget<RichContent>("Carousel Slides", heroWidget);
            heroImage2.Body = @"<p><img src='/SystemResources/images/sample/content2.png'/></p>";

            this.SaveItem(heroImage2, date);

            var crosssellCarousel = this.InitializeWidget<ProductCarousel>("Content", homePage);
            crosssellCarousel.CarouselType = ProductCarouselType.WebCrossSells;

            this.SaveItem(crosssellCarousel, date);

            var productPage = this.InitializePage<CatalogNavigationPage>(homePage);
            productPage.Name = productPage.Title = "Products";

            this.SaveItem(productPage, date);

            var aboutUs = this.InitializePage<ContentPage>(homePage);
            aboutUs.Name = aboutUs.Title = "About Us";
            aboutUs.Url = @"/AboutUs";
            // The page is reachable at /AboutUs but left out of navigation; Contact Us below is
            // set up the same way.
            aboutUs.ExcludeFromNavigation = true;

            this.SaveItem(aboutUs, date);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", aboutUs), date);

            var aboutUsRichContent = this.InitializeWidget<RichContent>("Content", aboutUs);
            aboutUsRichContent.Body = "<p>Default About Us Content</p>";

            this.SaveItem(aboutUsRichContent, date);

            var contactUs = this.InitializePage<ContentPage>(homePage);
            contactUs.Name = contactUs.Title = "Contact Us";
            contactUs.Url = @"/ContactUs";
            contactUs.ExcludeFromNavigation = true;

            this.SaveItem(contactUs, date);

            this.SaveItem(this.InitializeWidget<PageTitle>("Content", contactUs), date);

            var contactUsRichContent = this.InitializeWidget<RichContent>("Content", contactUs);
            contactUsRichContent.Body = "<p>Default About Us Content</p>";

            this.SaveItem(contactUsRichContent, date);

            var contactUsForm = this.InitializeWidget<ContactUsForm>("Content", contactUs);
            contactUsForm.EmailTo = new[] { "testaccount@company.example" }.ToList();
            contactUsForm.Topics = new[] { "Feedback", "Issue", "General" }.ToList();

            this.SaveItem(contactUsForm, date);

            return homePage;
        }
    }
}
