/*
 * Exercises real-time inventory at two levels. The first test drives the inventory controller with
 * a mocked service, cookie manager and URL helper. It captures the parameter the service receives
 * and checks the OK model the mapper builds from the service's dictionary. The second test stores
 * a website with two warehouses, a bill-to, a product stocked in each warehouse and a cart. It
 * then asks the "Jalnotec" external inventory service about the cart, once with warehouse ids and
 * once without. The shared site context mock is set up for those calls and reset afterwards.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.ExternalInventoryService;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.RealTimeInventory.Services;
    using Jalnotec.RealTimeInventory.Services.Parameters;
    using Jalnotec.RealTimeInventory.Services.Results;
    using Jalnotec.RealTimeInventory.WebApi.V1;
    using Jalnotec.RealTimeInventory.WebApi.V1.ApiModels;
    using Jalnotec.RealTimeInventory.WebApi.V1.Mappers;
    using Jalnotec.Tests.Plugins;
    using Moq;
    using Xunit;

    /// <summary>
    /// Real-time inventory for several products through its endpoint and mapper; the service is stood in.
    /// </summary>
    public class RealTimeInventoryApiTests
    {
        [Fact]
        public void InventoryForSeveralProducts_IsAskedOnce_AndAnsweredWithOkAndEachProductsQuantity()
        {
            // These are two fresh product ids: the service reports 5 on hand for the first and 0
            // for the second.
            var first = Guid.NewGuid();
            var second = Guid.NewGuid();
            // The callback fills this with the parameter the controller passes, so the test can
            // check what was asked.
            GetRealTimeInventoryParameter sent = null;
            var service = new Mock<IRealTimeInventoryService>();
            service.Setup(o => o.GetInventory(It.IsAny<GetRealTimeInventoryParameter>()))
                .Callback<GetRealTimeInventoryParameter>(o => sent = o)
                .Returns(new GetRealTimeInventoryResult
                {
                    RealTimeInventoryResults = new Dictionary<Guid, ProductInventory> { { first, new ProductInventory { QtyOnHand = 5 } }, { second, new ProductInventory { QtyOnHand = 0 } } }
                });
            // The URL helper returns the same link for any route.
            var urlHelper = Mock.Of<IUrlHelper>(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>()) == "http://localhost/api/v1/realtimeinventory");
            // The cookie manager answers "cache" for any cookie name, and the mapper is given the
            // URL helper.
            var controller = new RealTimeInventoryV1Controller(Mock.Of<ICookieManager>(o => o.Get(It.IsAny<string>()) == "cache"), new GetRealTimeInventoryMapper(urlHelper), service.Object)
            {
                // The check on GetWarehouses below relies on the expand=warehouses query in this
                // request.
                Request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/v1/realtimeinventory?expand=warehouses"),
                Configuration = new HttpConfiguration()
            };

            // The inventory parameter takes its fulfillment method from the site context.
            var siteContextService = Mock.Of<ISiteContextService>(o => o.GetSiteContext() == Mock.Of<ISiteContext>(c => c.FulfillmentMethod == "Ship"));
            // The locator holds a site context service factory whose service returns the "Ship"
            // context.
            var locator = new PluginLocator().Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == siteContextService));

            // The action runs inside locator.Run so the site context is reachable during the call,
            // and .Result waits for the task to finish.
            var answer = locator.Run(() => controller.PostAsync(new RealTimeInventoryParameter { ProductIds = new[] { first, second } }).Result);

            // The ids reach the service in the order they were sent.
            Assert.Equal(new[] { first, second }, sent.GetInventoryParameter.ProductIds);
            Assert.True(sent.GetInventoryParameter.GetWarehouses);
            // IsType both checks that the answer is an OK result carrying an inventory model and
            // casts it.
            var model = Assert.IsType<OkNegotiatedContentResult<RealTimeInventoryModel>>(answer).Content;
            // The mapped results come in no fixed order, so they are put first-then-second before
            // comparing 5 and 0.
            Assert.Equal(new[] { 5m, 0m }, model.RealTimeInventoryResults.OrderBy(o => o.ProductId == first ? 0 : 1).Select(o => o.QtyOnHand));
            // Both ids come back once each, compared sorted so that order does not matter.
            Assert.Equal(new[] { first, second }.OrderBy(o => o), model.RealTimeInventoryResults.Select(o => o.ProductId).OrderBy(o => o));
        }

        /// <summary>
        /// Real-time cart inventory (POST api/v1/realtimecartinventory) through the "Jalnotec" service, on
        /// PostgreSQL's statement: each named warehouse of the cart's website is rated for the whole cart, and
        /// without warehouse ids every warehouse of that website is.
        /// </summary>
        [Fact]
        public void TheCartsInventory_RatesTheNamedWarehouses_OrEveryOneOfTheWebsiteWithoutIds()
        {
            // Eight hex characters of a new GUID make every name and number unique in the shared
            // database.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = Jalnotec.Tests.Data.TestDatabase.UnitOfWork();
            var stocked = new Warehouse { Name = "FULL-" + key, Description = "Full" };
            var short_ = new Warehouse { Name = "SHORT-" + key, Description = "Short" };
            // The website owns both warehouses, so a request without ids should rate exactly these
            // two.
            var website = new Website { Name = "Stock " + key, DomainName = key + ".example", Theme = new Theme { Name = "Stock " + key }, Warehouses = { stocked, short_ } };
            var billTo = new Customer { CustomerNumber = "S" + key, IsBillTo = true, IsActive = true };
            var product = new Product { ErpNumber = "S" + key, Name = "S" + key, UrlSegment = "s" + key, UnitOfMeasure = "EA", TrackInventory = true };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.DataProvider.Insert(product);
            // The first save stores the website, warehouses, bill-to and product before any rows
            // point at their Ids.
            unitOfWork.Save();
            // The full warehouse has 10 available and the short one has 1, against the cart's 2
            // units.
            unitOfWork.DataProvider.Insert(new ProductWarehouse { ProductId = product.Id, WarehouseId = stocked.Id, ErpQtyAvailable = 10 });
            unitOfWork.DataProvider.Insert(new ProductWarehouse { ProductId = product.Id, WarehouseId = short_.Id, ErpQtyAvailable = 1 });
            unitOfWork.Save();
            var cart = new CustomerOrder { OrderNumber = key, Status = "Cart", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id };
            // Two units are ordered: 10 covers them and 1 does not.
            cart.OrderLines.Add(new OrderLine { Line = 1, ProductId = product.Id, WebsiteId = website.Id, QtyOrdered = 2, UnitOfMeasure = "EA" });
            unitOfWork.DataProvider.Insert(cart);
            unitOfWork.Save();
            // The real service is taken from the factory by its name "Jalnotec".
            var service = Jalnotec.Tests.Data.TestDatabase.Locator.GetInstance<IExternalInventoryServiceFactory>().GetExternalInventoryService("Jalnotec");
            // The availability's message is read for the site context's website and language.
            var siteContextService = Mock.Get(Jalnotec.Tests.Data.TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));
            // The context's website id ties the availability message to the stored website.
            siteContextService.Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.WebsiteDto == new Jalnotec.Data.Entities.Dtos.WebsiteDto { Id = website.Id } && o.LanguageDto == new Jalnotec.Data.Entities.Dtos.LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" }));
            Dictionary<Guid, AvailabilityDto> named, all;
            try
            {
                // With one id, only that warehouse is rated.
                named = service.GetCartInventory(new GetCartInventoryParameter { CartId = cart.Id, WarehouseIds = new List<Guid> { stocked.Id } }).WarehouseAvailabilities;
                // Null ids mean every warehouse of the cart's website is rated.
                all = service.GetCartInventory(new GetCartInventoryParameter { CartId = cart.Id, WarehouseIds = null }).WarehouseAvailabilities;
            }
            finally
            {
                // Resetting in finally keeps this context from reaching other tests, even if a
                // call throws.
                siteContextService.Reset();
            }

            // Only the named warehouse appears as a key.
            Assert.Equal(new[] { stocked.Id }, named.Keys.ToArray());
            Assert.Equal(AvailabilityMessageType.Available, named[stocked.Id].MessageType);
            Assert.Equal(2, all.Count);
            // 10 covers 2 units, so the full warehouse is Available. 1 falls short, so the short
            // one is OutOfStock.
            Assert.Equal((AvailabilityMessageType.Available, AvailabilityMessageType.OutOfStock), (all[stocked.Id].MessageType, all[short_.Id].MessageType));
        }
    }
}
