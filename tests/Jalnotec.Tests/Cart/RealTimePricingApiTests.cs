/*
 * Checks the real-time pricing controller with a mocked service that prices each requested line by
 * its quantity. The test sends two lines for the same product, captures what the service receives,
 * and reads the OK model the mapper builds, including the link from the URL helper.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.RealTimePricing.WebApi.V1;
    using Jalnotec.RealTimePricing.WebApi.V1.ApiModels;
    using Jalnotec.RealTimePricing.WebApi.V1.Mappers;
    using Moq;
    using Xunit;

    /// <summary>
    /// Real-time pricing for several products through its endpoint and mapper; the service is stood in.
    /// </summary>
    public class RealTimePricingApiTests
    {
        [Fact]
        public void PricesForSeveralProducts_AreAskedOnce_AndAnsweredWithOkAndEachProductsPrice()
        {
            // The callback fills this with the parameter the controller passes to the service.
            GetRealTimePricingParameter sent = null;
            var service = new Mock<IRealTimePricingService>();
            service.Setup(o => o.GetPricing(It.IsAny<GetRealTimePricingParameter>()))
                .Callback<GetRealTimePricingParameter>(o => sent = o)
                .Returns<GetRealTimePricingParameter>(o => new GetRealTimePricingResult
                {
                    RealTimePricingResults = o.ProductPriceParameters.ToDictionary(p => p.Key, p => new ProductPriceDto { ProductId = Guid.Parse(p.Value.ProductId), UnitNetPrice = p.Value.QtyOrdered >= 10 ? 90 : 95 })
                });
            var urlHelper = Mock.Of<IUrlHelper>(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>()) == "http://localhost/api/v1/realtimepricing");
            // The mapper's first argument is null, and only the URL helper is given.
            var controller = new RealTimePricingV1Controller(Mock.Of<ICookieManager>(), new GetRealTimePricingMapper(null, urlHelper), service.Object)
            {
                Request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/v1/realtimepricing"),
                Configuration = new HttpConfiguration()
            };
            var product = Guid.NewGuid();

            var answer = controller.PostAsync(new RealTimePricingParameter { ProductPriceParameters = new List<ProductPriceParameter> { new ProductPriceParameter { ProductId = product.ToString(), QtyOrdered = 1 }, new ProductPriceParameter { ProductId = product.ToString(), QtyOrdered = 12 } } }).Result;

            // Both lines reach the service even though they share a product id.
            Assert.Equal(2, sent.ProductPriceParameters.Count);
            var model = Assert.IsType<OkNegotiatedContentResult<RealTimePricingModel>>(answer).Content;
            // The prices are sorted because result order is not fixed: 90 for the 12 units and 95
            // for the single unit.
            Assert.Equal(new[] { 90m, 95m }, model.RealTimePricingResults.Select(o => o.UnitNetPrice).OrderBy(o => o));
            // Uri is the link returned by the URL helper.
            Assert.Equal("http://localhost/api/v1/realtimepricing", model.Uri);
        }
    }
}
