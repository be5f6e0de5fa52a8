namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Inventory;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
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
            var first = Guid.NewGuid();
            var second = Guid.NewGuid();
            GetRealTimeInventoryParameter sent = null;
            var service = new Mock<IRealTimeInventoryService>();
            service.Setup(o => o.GetInventory(It.IsAny<GetRealTimeInventoryParameter>()))
                .Callback<GetRealTimeInventoryParameter>(o => sent = o)
                .Returns(new GetRealTimeInventoryResult
                {
                    RealTimeInventoryResults = new Dictionary<Guid, ProductInventory> { { first, new ProductInventory { QtyOnHand = 5 } }, { second, new ProductInventory { QtyOnHand = 0 } } }
                });
            var urlHelper = Mock.Of<IUrlHelper>(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>()) == "http://localhost/api/v1/realtimeinventory");
            var controller = new RealTimeInventoryV1Controller(Mock.Of<ICookieManager>(o => o.Get(It.IsAny<string>()) == "cache"), new GetRealTimeInventoryMapper(urlHelper), service.Object)
            {
                Request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/v1/realtimeinventory?expand=warehouses"),
                Configuration = new HttpConfiguration()
            };

            // The inventory parameter takes its fulfillment method from the site context.
            var siteContextService = Mock.Of<ISiteContextService>(o => o.GetSiteContext() == Mock.Of<ISiteContext>(c => c.FulfillmentMethod == "Ship"));
            var locator = new PluginLocator().Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == siteContextService));

            var answer = locator.Run(() => controller.PostAsync(new RealTimeInventoryParameter { ProductIds = new[] { first, second } }).Result);

            Assert.Equal(new[] { first, second }, sent.GetInventoryParameter.ProductIds);
            Assert.True(sent.GetInventoryParameter.GetWarehouses);
            var model = Assert.IsType<OkNegotiatedContentResult<RealTimeInventoryModel>>(answer).Content;
            Assert.Equal(new[] { 5m, 0m }, model.RealTimeInventoryResults.OrderBy(o => o.ProductId == first ? 0 : 1).Select(o => o.QtyOnHand));
            Assert.Equal(new[] { first, second }.OrderBy(o => o), model.RealTimeInventoryResults.Select(o => o.ProductId).OrderBy(o => o));
        }
    }
}
