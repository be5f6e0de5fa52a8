/*
 * Tests two routes into catalog page data. In the first, the catalog controller builds its page
 * model through the API controller it takes from the locator. In the second, the product detail
 * preparer copies title, meta description and canonical URL from a catalog page. The first test
 * wires mocks by hand, so only the path from the request path to the service call is real. The
 * second resolves the preparer from the test container and sets up the shared site context mock
 * only while Prepare runs.
 */
namespace Jalnotec.Tests.Themes
{
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Routing;
    using Jalnotec.Catalog.Content;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebApi.V1;
    using Jalnotec.Catalog.WebApi.V1.ApiModels;
    using Jalnotec.Catalog.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Moq;
    using Xunit;

    /// <summary>
    /// A category or product page (048's CatalogController, on the route Catalog) reads its path's catalog page
    /// from the storefront API's controller, called with no request (here an old path, which the page redirects).
    /// </summary>
    public class CatalogPagesTests
    {
        /// <summary>
        /// Exposes the protected GetCatalogPageModel. Every dependency except the locator is null
        /// or a bare mock, so the API controller from the locator is the only working collaborator
        /// the read is given.
        /// </summary>
        private class CatalogPage : CatalogController
        {
            public CatalogPage(IDependencyLocator locator)
                : base(null, locator, Mock.Of<IUnitOfWorkFactory>(), null, null, null, null, null, Mock.Of<ISiteContextServiceFactory>())
            {
            }

            public CatalogPageModel Read() => this.GetCatalogPageModel();
        }

        [Fact]
        public void ACatalogPath_ReadsItsCatalogPage_FromTheCatalogApiCalledWithNoRequest()
        {
            var catalog = new Mock<ICatalogService>();
            // The setup matches only this exact path, so a redirect in the result shows that the
            // page passed its request path unchanged as the parameter's Path. Any other path gets
            // the loose mock's default instead.
            catalog.Setup(o => o.GetCatalogPage(It.Is<GetCatalogPageParameter>(p => p.Path == "/Catalog/drills/drill-200"))).Returns(new GetCatalogPageResult { NeedRedirect = true, RedirectUrl = "/Catalog/tools/drills/drill-200" });
            // A real API controller with the container's mapper, so the service result is mapped
            // into a CatalogPageModel the same way as in the storefront.
            var api = new CategoriesV1Controller(Mock.Of<ICookieManager>(), catalog.Object, TestDatabase.Locator.GetInstance<IGetCatalogPageMapper>(), null, null);
            var locator = new Mock<IDependencyLocator>();
            // The page obtains the API controller only through this setup.
            locator.Setup(o => o.GetInstance<CategoriesV1Controller>()).Returns(api);
            var page = new CatalogPage(locator.Object);
            var http = new Mock<HttpContextBase>();
            // Moq builds the Request mock recursively, so only Path has to be configured.
            http.Setup(o => o.Request.Path).Returns("/Catalog/drills/drill-200");
            // Without a controller context the page has no HttpContext to read the path from.
            page.ControllerContext = new ControllerContext(http.Object, new RouteData(), page);

            var model = page.Read();

            // Both redirect fields have to survive the mapping from service result to page model.
            Assert.True(model.NeedRedirect);
            Assert.Equal("/Catalog/tools/drills/drill-200", model.RedirectUrl);
        }
    

        /// <summary>
        /// A product page's title, meta data and canonical URL come from its catalog page: 048's ProductDetailPreparer,
        /// found for the page's type as ContentHelper finds a page's preparer.
        /// </summary>
        [Fact]
        public void AProductPage_TakesItsTitleAndCanonicalUrl_FromItsCatalogPage()
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { DomainName = "Shop.example; www.shop.example" });
            // The named site context service is a mock shared through the test container. Setting
            // it up here gives the preparer this website's domain list.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var page = new ProductDetailPage { CatalogPage = new CatalogPageModel { Title = "Cordless drill 18V", MetaDescription = "An 18V drill", CanonicalPath = "Catalog/tools/drills/drill-100" } };

            // The preparer is located for the page's type. The cast holds because the instance
            // found implements IContentItemPreparer<ProductDetailPage>.
            var preparer = TestDatabase.Locator.GetInstance<IHierarchicalGenericTypeLocator>().LocateInstanceFor(typeof(ProductDetailPage), typeof(IContentItemPreparer<>));
            // The finally block resets the shared mock even if Prepare throws.
            try
            {
                ((IContentItemPreparer<ProductDetailPage>)preparer).Prepare(page);
            }
            finally
            {
                // The other tests see no site context.
                Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            }

            Assert.Equal(new[] { "Cordless drill 18V", "An 18V drill" }, new[] { page.Title, page.MetaDescription });
            // The expected URL uses the first of the semicolon-separated domain names, lowercased,
            // with https and a slash before the canonical path.
            Assert.Equal("https://shop.example/Catalog/tools/drills/drill-100", page.CanonicalUrl);
        }
}
}
