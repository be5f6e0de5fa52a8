namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net.Http;
    using System.Web;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Core.Caching;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Widgets;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.Sso;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dashboard.Services.Handlers.GetDashboardPanelCollectionHandler;
    using Jalnotec.Dashboard.Services.Parameters;
    using Jalnotec.Dashboard.Services.Results;
    using Jalnotec.Dashboard.WepApi.V1.Mappers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.JobQuote.Services;
    using Jalnotec.JobQuote.Services.Parameters;
    using Jalnotec.MobileApp.Services.Handlers.GetMobileContentHandler;
    using Jalnotec.MobileApp.Services.Parameters;
    using Jalnotec.MobileApp.Services.Results;
    using Jalnotec.Order.Content;
    using Jalnotec.Requisition.Services;
    using Jalnotec.Rfq.Content;
    using Jalnotec.Rfq.Services;
    using Jalnotec.Rfq.Services.Dtos;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Rfq.Services.Pipelines;
    using Jalnotec.Rfq.Services.Pipelines.Parameters;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Routing;
    using Moq;
    using Xunit;

    /// <summary>
    /// The quote service as the container builds it (048's list chain found by the handler factory), on the
    /// test database: a buyer's list holds the open quotes they placed for their bill-to, and a sales rep's
    /// the quotes assigned to them; a quote requested from the cart, a job quote made an order, and the signed-in
    /// buyer's dashboard and mobile app pages.
    /// </summary>
    public class QuoteServiceTests : IDisposable
    {
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        private readonly object[] objectsBefore = FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Keys.ToArray();

        /// <summary>No request, site context, entity cache entries or request's objects of these tests stay for the later tests.</summary>
        public void Dispose()
        {
            HttpContext.Current = null;
            SiteContextService().Reset();
            TestDatabase.CacheManager.Reset();
            foreach (var key in FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Keys.Except(this.objectsBefore).ToArray())
            {
                FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Remove(key);
            }
        }

        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        private static IQuoteService SignedIn(UserProfile user, Customer billTo, Website website = null, Currency currency = null, Warehouse warehouse = null)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(website == null ? new WebsiteDto { Id = Guid.NewGuid() } : new WebsiteDto(website));
            var language = TestDatabase.UnitOfWork().GetRepository<Language>().GetTable().FirstOrDefault(o => o.IsDefault);
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = language?.Id ?? Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id, UserName = user.UserName });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.ShipTo).Returns(billTo);
            siteContext.Setup(o => o.FulfillmentMethod).Returns("Ship");
            siteContext.Setup(o => o.CurrencyDto).Returns(currency == null ? null : new CurrencyDto { Id = currency.Id, CurrencyCode = currency.CurrencyCode, CurrencySymbol = currency.CurrencySymbol });
            siteContext.Setup(o => o.WarehouseDto).Returns(new Jalnotec.Data.Entities.Dtos.WarehouseDto { Id = warehouse?.Id ?? Guid.NewGuid() });
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // A cart's lines and the mobile widgets map with the static mapper the site's start builds.
            StaticMapper.Apply();
            return TestDatabase.Locator.GetInstance<IQuoteService>();
        }

        private T Saved<T>(T entity)
            where T : EntityBase
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }

        /// <summary>The default currency and language, which a bill-to's cart reads through the entity cache (saved once if the test database has none).</summary>
        private Currency DefaultCurrency()
        {
            var currency = TestDatabase.UnitOfWork().GetRepository<Currency>().GetTable().FirstOrDefault(o => o.IsDefault) ?? this.Saved(new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = currency.CurrencyCode } });
            // And the default language and persona, which the quote's e-mail template is made in, and its sender.
            var language = TestDatabase.UnitOfWork().GetRepository<Language>().GetTable().FirstOrDefault(o => o.IsDefault) ?? this.Saved(new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) { IsDefault = true } });
            var persona = TestDatabase.UnitOfWork().GetRepository<Persona>().GetTable().FirstOrDefault(o => o.IsDefault) ?? this.Saved(new Persona { Name = "Default", IsDefault = true });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = persona.Id, Name = persona.Name, IsDefault = true } });
            Mock.Get(TestDatabase.Locator.GetInstance<EmailsSettings>()).SetupGet(o => o.DefaultEmail).Returns("shop@example.com");
            return currency;
        }

        private UserProfile User(string name) => this.Saved(new UserProfile { UserName = name + this.key, FirstName = name, LastName = "Q", Email = name + this.key + "@example.com" });

        private CustomerOrder Order(string number, string status, UserProfile placedBy, Customer billTo, Website website, Salesperson salesperson = null) =>
            this.Saved(new CustomerOrder { OrderNumber = number + this.key, Status = status, Type = status == "Cart" ? "Order" : "Quote", PlacedByUserProfileId = placedBy.Id, CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, SalespersonId = salesperson?.Id, OrderDate = DateTimeOffset.Now });

        [Fact]
        public void TheQuoteList_HoldsTheBuyersOpenQuotes_AndTheRepsAssignedOnes()
        {
            var website = this.Saved(new Website { Name = "Quotes " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Quotes " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsActive = true });
            var buyer = this.User("buyer");
            var other = this.User("other");
            var repUser = this.User("rep");
            var rep = this.Saved(new Salesperson { SalespersonNumber = "R" + this.key, Name = "Rita Rep", UserProfileId = repUser.Id });
            var requested = this.Order("Q1", "QuoteRequested", buyer, billTo, website, rep);
            this.Order("Q2", "QuoteRequested", other, billTo, website);
            this.Order("C1", "Cart", buyer, billTo, website, rep);

            // A page size of its own: another test may leave the settings provider answering a default page size of 0.
            var mine = SignedIn(buyer, billTo).GetQuoteCollection(new GetQuoteCollectionParameter { PageSize = 10 });
            Assert.Equal(new[] { requested.Id }, mine.QuoteCollection.Select(o => o.Id).ToArray());

            var assigned = SignedIn(repUser, null).GetQuoteCollection(new GetQuoteCollectionParameter { PageSize = 10 });
            Assert.Equal(new[] { requested.Id }, assigned.QuoteCollection.Select(o => o.Id).ToArray());
        }

        /// <summary>The quote list asked for a status beyond the default ones (a buyer's rejected quotes) holds those quotes.</summary>
        [Fact]
        public void TheQuoteList_HoldsTheBuyersQuotesOfTheStatusAsked()
        {
            var website = this.Saved(new Website { Name = "Quotes " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Quotes " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsActive = true });
            var buyer = this.User("buyer");
            var rejected = this.Order("Q1", "QuoteRejected", buyer, billTo, website);

            var list = SignedIn(buyer, billTo).GetQuoteCollection(new GetQuoteCollectionParameter { PageSize = 10, Statuses = new List<string> { "QuoteRejected" } });

            Assert.Equal(new[] { rejected.Id }, list.QuoteCollection.Select(o => o.Id).ToArray());
        }

        /// <summary>A buyer declining a proposed quote that has no sales rep (PATCH api/v1/quotes/{id}) saves it declined.</summary>
        [Fact]
        public void DecliningAQuoteWithNoSalesRep_SavesItDeclined()
        {
            var website = this.Saved(new Website { Name = "Decline " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Decline " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsShipTo = true, IsActive = true });
            var buyer = new UserProfile { UserName = "buyer" + this.key, FirstName = "buyer", LastName = "Q", Email = "buyer" + this.key + "@example.com" };
            var unitOfWork = TestDatabase.UnitOfWork();
            buyer.Customers.Add(unitOfWork.GetRepository<Customer>().Get(billTo.Id));
            unitOfWork.DataProvider.Insert(buyer);
            unitOfWork.Save();
            var currency = this.DefaultCurrency();
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var proposed = this.Saved(new CustomerOrder { OrderNumber = "Q1" + this.key, Status = "QuoteProposed", Type = "Quote", PlacedByUserProfileId = buyer.Id, PlacedByUserName = buyer.UserName, CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, CurrencyId = currency.Id, OrderDate = DateTimeOffset.Now });
            var quotes = SignedIn(buyer, billTo, website, currency);
            // The cart's bill-to is read through the signed-in user's profile.
            Mock.Get(SiteContextService().Object.GetSiteContext()).Setup(o => o.UserProfile).Returns(buyer);
            // In a request, as in RequestingAQuote_MakesTheBuyersCartARequestedQuote (the quote's e-mail links to the request's host).
            TestDatabase.UnitOfWork();
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{website.DomainName}/api/v1/quotes/{proposed.Id}", string.Empty), new HttpResponse(new StringWriter()));
            foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
            {
                HttpContext.Current.Items[item.Key] = item.Value;
            }

            HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = SiteContextService().Object.GetSiteContext();

            var result = quotes.UpdateQuote(new UpdateQuoteParameter { QuoteId = proposed.Id, Status = "QuoteRejected" });

            Assert.True(result.ResultCode == ResultCode.Success, result.SubCode + " " + result.Message);
            Assert.Equal("QuoteRejected", TestDatabase.UnitOfWork().GetRepository<CustomerOrder>().Get(proposed.Id).Status);
        }

        /// <summary>
        /// Requesting a quote from the cart (POST api/v1/quotes): the signed-in buyer's cart on the site's website, in a
        /// request (the quote's e-mail links to the request's host), becomes a requested quote with its number.
        /// </summary>
        [Fact]
        public void RequestingAQuote_MakesTheBuyersCartARequestedQuote()
        {
            var website = this.Saved(new Website { Name = "Request " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Request " + this.key } });
            // The bill-to's sales rep, whom the request is mailed to.
            var rep = new Salesperson { SalespersonNumber = "R" + this.key, Name = "Rita Rep", Email = "rita@example.com", UserProfileId = this.User("rep").Id };
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsShipTo = true, IsActive = true, PrimarySalesperson = rep });
            var buyer = this.User("buyer");
            var currency = this.DefaultCurrency();
            // The settings cached before the new website hold none of its values.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var line = new OrderLine { Line = 1, QtyOrdered = 2, UnitOfMeasure = "EA", WebsiteId = website.Id, Product = new Product { ErpNumber = "Q" + this.key, Name = "Drill", ShortDescription = "Drill", UrlSegment = "q" + this.key, UnitOfMeasure = "EA" } };
            var cart = this.Saved(new CustomerOrder { OrderNumber = Guid.NewGuid().ToString(), Status = "Cart", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, CurrencyId = currency.Id, InitiatedByUserProfileId = buyer.Id, PlacedByUserProfileId = buyer.Id, OrderDate = DateTimeOffset.Now, OrderLines = { line } });
            var quotes = SignedIn(buyer, billTo, website, currency, this.Saved(new Warehouse { Name = "W" + this.key, Description = "Quotes" }));
            // The request's objects are made before it (Mono reads no configuration inside a request that no host runs).
            TestDatabase.UnitOfWork();
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{website.DomainName}/api/v1/quotes", string.Empty), new HttpResponse(new StringWriter()));
            foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
            {
                HttpContext.Current.Items[item.Key] = item.Value;
            }

            HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = SiteContextService().Object.GetSiteContext();

            var result = quotes.AddQuote(new AddQuoteParameter { Note = "By Friday" });

            Assert.True(result.ResultCode == ResultCode.Success, result.SubCode + " " + result.Message);
            var quote = TestDatabase.UnitOfWork().GetRepository<CustomerOrder>().Get(cart.Id);
            Assert.Equal(("QuoteRequested", "Quote", rep.Id), (quote.Status, quote.Type, quote.SalespersonId));
            Assert.NotEqual(cart.OrderNumber, quote.OrderNumber);
        }

        /// <summary>A message on a quote that names no recipient and has no initiating user (POST api/v1/quotes/{id}/messages) is NotFound.</summary>
        [Fact]
        public void AMessageOnAQuoteWithNoOneToReceiveIt_IsNotFound()
        {
            var website = this.Saved(new Website { Name = "Message " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Message " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsActive = true });
            var buyer = this.User("buyer");
            var requested = this.Order("Q1", "QuoteRequested", buyer, billTo, website);

            var result = SignedIn(buyer, billTo).AddQuoteMessage(new AddMessageParameter { QuoteId = requested.Id, Message = "By Friday?" });

            Assert.Equal(SubCode.NotFound, result.SubCode);
        }

        /// <summary>
        /// A job quote turned into an order (PATCH api/v1/jobquotes/{id}): the buyer's accepted job makes a new job cart
        /// with the quantity asked of its line, linked to the quote by its number.
        /// </summary>
        [Fact]
        public void AnAcceptedJobQuote_IsTurnedIntoAnOrderOfTheQuantityAsked()
        {
            var website = this.Saved(new Website { Name = "Job " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Job " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "J" + this.key, CompanyName = "Job Co", IsBillTo = true, IsShipTo = true, IsActive = true });
            var buyer = this.User("jobber");
            var currency = this.DefaultCurrency();
            // The settings cached before the new website hold none of its values.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            var line = new OrderLine { Line = 1, QtyOrdered = 10, UnitOfMeasure = "EA", UnitNetPrice = 5, WebsiteId = website.Id, Product = new Product { ErpNumber = "J" + this.key, Name = "Pipe", ShortDescription = "Pipe", UrlSegment = "j" + this.key, UnitOfMeasure = "EA", MultipleSaleQty = 1 } };
            var job = this.Order("J1", "JobAccepted", buyer, billTo, website);
            var unitOfWork = TestDatabase.UnitOfWork();
            var saved = unitOfWork.GetRepository<CustomerOrder>().Get(job.Id);
            saved.Type = "Job";
            saved.CurrencyId = currency.Id;
            saved.OrderLines.Add(line);
            unitOfWork.Save();
            SignedIn(buyer, billTo, website, currency);

            var result = TestDatabase.Locator.GetInstance<IJobQuoteService>().UpdateJobQuote(new UpdateJobQuoteParameter { JobQuoteId = job.Id, JobQuoteLineCollection = new[] { new CartLineDto { OrderLineId = line.Id, QtyOrdered = 4 } } });

            Assert.True(result.ResultCode == ResultCode.Success, result.SubCode + " " + result.Message);
            var order = TestDatabase.UnitOfWork().GetRepository<CustomerOrder>().GetTable().Single(o => o.ShipmentQuoteNumber == job.OrderNumber);
            Assert.Equal(("Job", "Cart"), (order.Type, order.Status));
            Assert.Equal(4m, order.OrderLines.Single().QtyOrdered);
            // One that is not there answers not found (PATCH api/v1/jobquotes/{unknown id} was a null reference).
            Assert.Equal(SubCode.NotFound, TestDatabase.Locator.GetInstance<IJobQuoteService>().UpdateJobQuote(new UpdateJobQuoteParameter { JobQuoteId = Guid.NewGuid(), JobQuoteLineCollection = new[] { new CartLineDto { OrderLineId = line.Id, QtyOrdered = 1 } } }).SubCode);
        }

        /// <summary>
        /// A quote line's pricing for the sales rep (GET api/v1/quotes/{id}): a line whose product has a configurator
        /// takes its own net price as list price and as the base of the discount floor, and offers no customer price.
        /// </summary>
        [Fact]
        public void AQuoteLineOfAConfiguredProduct_IsPricedFromItsOwnNetPrice()
        {
            var website = this.Saved(new Website { Name = "Configured " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Configured " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "C" + this.key, CompanyName = "Config Co", IsBillTo = true, IsShipTo = true, IsActive = true });
            var currency = this.DefaultCurrency();
            var line = new OrderLine { Line = 1, QtyOrdered = 1, UnitOfMeasure = "EA", UnitNetPrice = 50, WebsiteId = website.Id, Product = new Product { ErpNumber = "C" + this.key, Name = "Door", ShortDescription = "Door", UrlSegment = "c" + this.key, UnitOfMeasure = "EA", ConfigurationObject = new Configuration { Name = "Door " + this.key } } };
            this.Saved(new CustomerOrder { OrderNumber = "C1" + this.key, Status = "QuoteRequested", Type = "Quote", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, CurrencyId = currency.Id, OrderDate = DateTimeOffset.Now, OrderLines = { line } });
            SignedIn(this.User("rep"), billTo, website, currency);
            var methods = new[] { RfqCalculationMethod.List, RfqCalculationMethod.Customer }.Select(o => new CalculationMethodDto { Value = o, Name = o.ToString() }).ToList();

            var result = TestDatabase.Locator.GetInstance<IRfqPipeline>().GetPricingRfq(new GetPricingRfqParameter { QuoteLine = TestDatabase.UnitOfWork().GetRepository<OrderLine>().Get(line.Id), CalculationMethods = methods, Currency = currency, Product = new Jalnotec.Catalog.Services.Dtos.ProductDto(), Salesperson = new Salesperson { MaxDiscountPercent = 20 } });

            Assert.True(result.ResultCode == ResultCode.Success, result.SubCode + " " + result.Message);
            Assert.Equal((50m, 40m, false), (result.PricingRfq.ListPrice, result.PricingRfq.MinimumPriceAllowed, result.PricingRfq.ShowCustomerPrice));
        }

        /// <summary>
        /// The dashboard's panels for a signed-in buyer (api/v1/dashboardpanels): 048's step makes one of each page under
        /// My Account that navigation shows, with its title and address (the content tree as the content helper gives it),
        /// and 033's next step counts the buyer's open quotes on the quotes panel; 033's mapper keeps each page's
        /// "open in a new tab", which the theme's quick links read.
        /// </summary>
        [Fact]
        public void TheDashboard_HoldsAPanelOfEachMyAccountPageShownInNavigation_WithTheQuotesCounted()
        {
            var billTo = this.Saved(new Customer { CustomerNumber = "D" + this.key, CompanyName = "Dash Co", IsBillTo = true, IsActive = true });
            var buyer = this.User("dash");
            this.Order("D1", "QuoteRequested", buyer, billTo, this.Saved(new Website { Name = "Dash " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Dash " + this.key } }));
            SignedIn(buyer, billTo);
            var content = new Mock<IContentHelper>();
            content.Setup(o => o.GetPage<MyAccountPage>(false, null)).Returns(new GetPageResult<MyAccountPage> { Page = new MyAccountPage { VariantKey = 7 } });
            var pages = new ContentPage[] { new OrdersPage { Title = "Orders", Url = "/MyAccount/Orders", OpenInNewTab = true }, new RfqMyQuotesPage { Title = "Quotes", Url = "/MyAccount/Quotes" }, new ContentPage { Title = "Hidden", Url = "/MyAccount/Hidden", ExcludeFromNavigation = true } };
            content.Setup(o => o.GetChildPagesForVariantKey<ContentPage>(7, true)).Returns(new GetChildPagesResult<ContentPage>(pages.Select(o => new GetPageResult<ContentPage> { Page = o }).ToList()));
            var step = new GetDashboardPanelCollection(content.Object, TestDatabase.Locator.GetInstance<IUrlProvider>(), Mock.Of<BilltrustSsoSettings>(), TestDatabase.Locator.GetInstance<IBillTrustProvider>())
            {
                NextHandler = new SetUpDashboardPanelCollection(content.Object, new Lazy<IRequisitionService>(() => null), new Lazy<IQuoteService>(() => TestDatabase.Locator.GetInstance<IQuoteService>()), new Lazy<ICartService>(() => null))
            };

            var result = step.Execute(TestDatabase.UnitOfWork(), new GetDashboardPanelCollectionParameter(), new GetDashboardPanelCollectionResult());

            Assert.Equal(new[] { "Orders /MyAccount/Orders False 0", "Quotes /MyAccount/Quotes True 1" }, result.DashboardPanels.Select(o => $"{o.Text} {o.Url} {o.IsPanel} {o.Count}"));
            var model = new GetDashboardCollectionMapper(Mock.Of<IUrlHelper>()).MapResult(result, new HttpRequestMessage());
            Assert.Equal(new[] { true, false }, model.DashboardPanels.Select(o => o.OpenInNewTab));
        }

        /// <summary>
        /// The mobile app's content (api/v1/mobilecontent/{pageName}): 047's steps find the website's mobile page by name
        /// on the test database and give its widgets as the app reads them.
        /// </summary>
        [Fact]
        public void MobileContent_IsTheWebsitesMobilePageByName_WithItsWidgets()
        {
            var website = this.Saved(new Website { Name = "Mobile " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Mobile " + this.key } });
            var contentKey = 800000000 + new Random().Next(1000000);
            this.Saved(new ContentItem { ContentKey = contentKey, VariantKey = contentKey, Class = "MobileShopPage", Name = "Shop" + this.key, IsPage = true, IsMobileAppPage = true, WebsiteId = website.Id });
            SignedIn(this.User("mobile"), null, website);
            var page = new MobileShopPage { ContentKey = contentKey };
            var widget = new MobileCarousel { ContentKey = contentKey + 1 };
            var content = new Mock<IContentHelper>();
            content.Setup(o => o.GetPageByVariantKey(contentKey, false)).Returns(new GetPageResult<AbstractPage> { Page = page });
            content.Setup(o => o.GetAllWidgets(contentKey)).Returns(new List<AbstractWidget> { widget });
            content.Setup(o => o.GetAllWidgets(contentKey + 1)).Returns(new List<AbstractWidget>());
            var step = new GetPage(content.Object, TestDatabase.Locator.GetInstance<IContentModeProvider>(), TestDatabase.Locator.GetInstance<ICacheManager>())
            {
                NextHandler = new GetPageWidgets(content.Object, TestDatabase.Locator.GetInstance<IObjectToObjectMapper>())
            };

            var result = step.Execute(TestDatabase.UnitOfWork(), new GetMobileContentParameter { PageName = "Shop" + this.key }, new GetMobileContentResult());
            var missing = step.Execute(TestDatabase.UnitOfWork(), new GetMobileContentParameter { PageName = "None" + this.key }, new GetMobileContentResult());

            Assert.Same(page, result.Page);
            Assert.Equal(new[] { (contentKey + 1, "MobileCarousel") }, result.Widgets.Select(o => (o.ContentKey, o.Class)));
            Assert.Equal(SubCode.NotFound, missing.SubCode);
        }
    }
}
