/*
 * Each test creates its own website named after a random key, points the shared non-HTTP site
 * context at it, seeds products or orders, then reads the feed, runs the export job through
 * FeedExportJobTests.Run and reads the feed again. Before the export the service answers NotFound;
 * afterwards it serves the stored XML, which is checked for the seeded rows. Website must run
 * before any seeding, because it sets the website field that the categories and orders point at.
 * Dispose resets the site context mock and deletes the stored feed files, whose names are built
 * from the website name "Feeds {key}".
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Linq;
    using Jalnotec.Catalog.Services;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Integration;
    using Jalnotec.Order.Services;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The product recommendation feeds (api/v1/productsrssfeed, api/v1/orderfeed) as the container hands
    /// them out, on the test database: the export jobs store a website's file, the services serve it.
    /// </summary>
    public class ProductRecommendationFeedTests : IDisposable
    {
        /// <summary>
        /// Eight hex characters keep website, product and order names, and the stored file names,
        /// unique in the shared database and storage.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// Null until Website runs; the seeding in each test reads its Id and Name.
        /// </summary>
        private Website website;

        public void Dispose()
        {
            // The site context service is a shared mock in the container; resetting it drops the
            // setup pointing at this website.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            var storage = TestDatabase.Locator.GetInstance<ISystemStorageProvider>();
            // These are the file names the export jobs store for a website named "Feeds {key}":
            // the RSS feed with the website name after a prefix, the orders feed with it before a
            // suffix.
            foreach (var name in new[] { "ProductRecommendationFeed/Products_RSS_Feed-Feeds " + this.key + ".xml", "ProductRecommendationFeed/Feeds " + this.key + "_Historical_Orders.xml" })
            {
                // A test stores only its own feed, and a test failing before its export stores
                // nothing, so each file may be absent.
                if (storage.FileExists(name))
                {
                    storage.DeleteFile(name);
                }
            }
        }

        [Fact]
        public void ProductRssFeed_ListsTheWebsitesTwoProducts_AndIsServedOnceStored()
        {
            var unitOfWork = this.Website();
            // ActivateOn a day back makes the category active at the time of the export.
            var category = this.Saved(unitOfWork, new Category { WebsiteId = this.website.Id, Name = "Feeds", UrlSegment = "feeds-" + this.key, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            foreach (var number in new[] { "FA-", "FB-" })
            {
                // FA- and FB- with the key give each product a unique ERP number and URL segment,
                // both of which the XML is checked for.
                var product = new Product { Name = number + this.key, ErpNumber = number + this.key, ShortDescription = "Feed " + number, UrlSegment = number + this.key, BasicListPrice = 12.5m, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
                this.Saved(unitOfWork, product);
                // Each product is linked to the website's category as its primary category.
                unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { CategoryId = category.Id, ProductId = product.Id, IsPrimaryCategory = true });
                unitOfWork.Save();
            }

            // Read before any export: no file is stored yet, so the answer is NotFound.
            var missing = TestDatabase.Locator.GetInstance<IProductRecommendationsRssFeedService>().GetProductRecommendationsRssFeed(new GetProductRecommendationsRssFeedParameter());
            // The job is told which website to export by its name.
            var run = FeedExportJobTests.Run("Export Products RSS Feed", ("WebsiteName", this.website.Name));
            var served = TestDatabase.Locator.GetInstance<IProductRecommendationsRssFeedService>().GetProductRecommendationsRssFeed(new GetProductRecommendationsRssFeedParameter());

            Assert.Equal(SubCode.NotFound, missing.SubCode);
            // On failure the job's log lines become the assertion message.
            Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
            Assert.True(served.ResultCode == ResultCode.Success, served.Message);
            var xml = served.Content.ReadAsStringAsync().Result;
            // Each product's guid element carries its ERP number.
            Assert.Contains("<guid>FA-" + this.key + "</guid>", xml);
            Assert.Contains("<guid>FB-" + this.key + "</guid>", xml);
            // The product's link contains its URL segment as a path step.
            Assert.Contains("/" + "FA-" + this.key, xml);
        }

        [Fact]
        public void OrderFeed_ListsTheWebsitesTwoOrdersWithTheirLines_AndIsServedOnceStored()
        {
            var unitOfWork = this.Website();
            // The bill-to's email is expected on each order as its email attribute.
            var billTo = this.Saved(unitOfWork, new Customer { CustomerNumber = "F" + this.key, CompanyName = "Feed Co", Email = this.key + "@example.com", IsBillTo = true, IsActive = true });
            foreach (var number in new[] { "WA", "WB" })
            {
                // Ordered two days back, inside the one-month look-back given to the job; each
                // order has one line of 2 at 10.
                var history = new OrderHistory { WebOrderNumber = number + this.key, CustomerNumber = billTo.CustomerNumber, OrderDate = DateTime.Now.AddDays(-2), ProductTotal = 20, OrderTotal = 25, ShippingCharges = 5, CurrencyCode = "USD" };
                history.OrderHistoryLines.Add(new OrderHistoryLine { ProductErpNumber = "P" + number, QtyOrdered = 2, UnitNetPrice = 10 });
                this.Saved(unitOfWork, history);
                // A customer order with the same number ties the order to this website and to the
                // bill-to.
                this.Saved(unitOfWork, new CustomerOrder { OrderNumber = number + this.key, Status = "Submitted", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = this.website.Id, OrderDate = DateTimeOffset.Now.AddDays(-2) });
            }

            var missing = TestDatabase.Locator.GetInstance<IProductRecommendationsOrderFeedService>().GetProductRecommendationsOrderFeed(new GetProductRecommendationsOrderFeedParameter());
            // NumberOfMonthsToLookBack 1 reaches back far enough for orders two days old.
            var run = FeedExportJobTests.Run("Export Historical Orders", ("WebsiteName", this.website.Name), ("NumberOfMonthsToLookBack", "1"));
            var served = TestDatabase.Locator.GetInstance<IProductRecommendationsOrderFeedService>().GetProductRecommendationsOrderFeed(new GetProductRecommendationsOrderFeedParameter());

            Assert.Equal(SubCode.NotFound, missing.SubCode);
            Assert.True(run.Status == "Success", string.Join("\n", run.Logs));
            Assert.True(served.ResultCode == ResultCode.Success, served.Message);
            var xml = served.Content.ReadAsStringAsync().Result;
            // Each order's refCode is its web order number.
            Assert.Contains("refCode=\"WA" + this.key + "\"", xml);
            Assert.Contains("refCode=\"WB" + this.key + "\"", xml);
            Assert.Contains("email=\"" + this.key + "@example.com\"", xml);
            // Each order carries its own line only.
            Assert.Equal(2, xml.Split(new[] { "<product " }, StringSplitOptions.None).Length - 1);
        }

        /// <summary>
        /// Creates the website for a test and returns the unit of work used, so the test can keep
        /// seeding through it.
        /// </summary>
        private IUnitOfWork Website()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // The shared database may already hold en-us; it is reused, or created once, rather
            // than inserted again.
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault(o => o.LanguageCode == "en-us")
                ?? this.Saved(unitOfWork, new Language { LanguageCode = "en-us", Description = "English" });
            this.website = this.Saved(unitOfWork, new Website { Name = "Feeds " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Feeds " + this.key } });
            // The language link is added after the website has its Id and is saved with the second
            // Save.
            this.website.WebsiteLanguages.Add(new WebsiteLanguage { Language = language, IsLive = true });
            unitOfWork.Save();
            // The settings cache holds the websites of its last load: this one is new.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = this.website.Id, Name = this.website.Name });
            // Code that asks the non-HTTP service for the site context now gets this website's id
            // and name.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            return unitOfWork;
        }

        /// <summary>
        /// Inserts and saves at once, so the entity's Id is set before the next entity refers to
        /// it.
        /// </summary>
        private T Saved<T>(IUnitOfWork unitOfWork, T entity) where T : class, IBusinessObject
        {
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }
    }
}
