/*
 * Wires the add and get steps to one CookieManager, with at most 2 products kept for 30 days; the
 * add step reaches the get step through a mocked catalog pipeline. Views of DRILL, BITS, DRILL,
 * SAW leave SAW then DRILL: the newest first, DRILL listed once, and BITS, seen before the second
 * DRILL, dropped at the limit of 2.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Linq;
    using System.Threading;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Pipelines.Pipes.AddToRecentlyViewedProducts;
    using Jalnotec.Catalog.Services.Pipelines.Pipes.GetRecentlyViewedProducts;
    using Jalnotec.Catalog.Services.Pipelines.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Plugins.Utilities;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// Recently viewed products (a product read with addToRecentlyViewed, then
    /// api/v1/products?expand=recentlyviewed): the catalog pipeline's two steps over the shopper's
    /// RecentlyViewedProducts cookie.
    /// </summary>
    public class RecentlyViewedProductsTests : IDisposable
    {
        /// <summary>
        /// The site context service is a shared mock in the container; resetting it drops the empty
        /// context set by the test.
        /// </summary>
        public void Dispose() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();

        [Fact]
        public void AViewedProduct_ComesFirst_OnceOnly_AndTheListKeepsTheSettingsNumber()
        {
            // An empty site context is enough for both steps.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>());
            var settings = Mock.Of<WidgetsSettings>(o => o.RecentlyViewedEnabled && o.RecentlyViewedMaxProducts == 2 && o.RecentlyViewedRetentionDays == 30);
            // One cookie manager shared by both steps, so the get step reads what the add step
            // wrote.
            var cookies = new CookieManager();
            var get = new GetRecentlyViewedProducts(settings, cookies);
            var pipeline = new Mock<ICatalogPipeline>();
            // The pipeline forwards GetRecentlyViewedProducts to the real get step, which the add
            // step calls through it.
            pipeline.Setup(o => o.GetRecentlyViewedProducts(It.IsAny<GetRecentlyViewedProductsParameter>())).Returns<GetRecentlyViewedProductsParameter>(o => get.Execute(null, o, new GetRecentlyViewedProductsResult()));
            var add = new AddToRecentlyViewedProducts(settings, cookies, new Lazy<ICatalogPipeline>(() => pipeline.Object));

            foreach (var erpNumber in new[] { "DRILL", "BITS", "DRILL", "SAW" })
            {
                add.Execute(null, new AddToRecentlyViewedProductsParameter { ErpNumber = erpNumber }, new AddToRecentlyViewedProductsResult());
                // Spaces the views a few milliseconds apart, so each view comes later than the one
                // before it.
                Thread.Sleep(5);
            }

            Assert.Equal(new[] { "SAW", "DRILL" }, get.Execute(null, new GetRecentlyViewedProductsParameter(), new GetRecentlyViewedProductsResult()).Products.Select(o => o.Key));
        }
    }
}
