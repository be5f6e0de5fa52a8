/*
 * Calls the versioned cart endpoint's GetAsync for the cart named "current" and checks two things.
 * One is the parameter the controller passes to the cart service. The other is the model the
 * mapper builds from the service's answer. The cart mapper and object mapper are real. Their maps
 * are registered once by the static constructor. Fixed answers for URLs, currency text and route
 * values make the model's fields exact strings.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Net.Http;
    using System.Web.Http;
    using System.Web.Http.Results;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Cart.WebApi.V1;
    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Plugins.Utilities;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart endpoint with its own mapper, the object mapper and the maps that 009's startup task
    /// registers; only the cart service, the URL helper and the formatting are stood in.
    /// </summary>
    public class CartApiTests
    {
        /// <summary>
        /// A static constructor runs once before the first test, so the maps exist before any
        /// mapping.
        /// </summary>
        static CartApiTests()
        {
            new CartMapperStartupTask().Run(null, null);
        }

        [Fact]
        public void TheCurrentCart_MapsTheExpandList_AndAnswersTheCartWithItsTotalsAndLinks()
        {
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            // The object mapper asks for a unit of work, and an empty mock is enough for these
            // maps.
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(new Mock<IUnitOfWork>().Object);
            var objectMapper = new ObjectToObjectMapper(unitOfWorkFactory.Object, new Mock<IHtmlContentProvider>().Object, new Mock<IEntityTranslationService>().Object);
            var urlHelper = new Mock<IUrlHelper>();
            // Link answers with the route name, which is why CartLinesUri is "CartLinesV1".
            urlHelper.Setup(o => o.Link(It.IsAny<string>(), It.IsAny<object>(), It.IsAny<HttpRequestMessage>())).Returns<string, object, HttpRequestMessage>((name, values, request) => name);
            var currency = new Mock<ICurrencyFormatProvider>();
            // Formats as "$" plus two decimals, e.g. 12.5m gives "$12.50" and 14m gives "$14.00".
            currency.Setup(o => o.GetString(It.IsAny<decimal>(), It.IsAny<ICurrency>())).Returns<decimal, ICurrency>((amount, c) => "$" + amount.ToString("0.00"));
            // The route value "cartid" is "current", so the model's Id is "current" rather than
            // the order's Guid.
            var routeData = Mock.Of<IRouteDataProvider>(o => o.GetRouteValue(It.IsAny<HttpRequestMessage>(), "cartid") == "current");
            // The null arguments are dependencies this mapping path does not use.
            var mapper = new GetCartMapper(currency.Object, null, null, new Mock<IGetCartLineCollectionMapper>().Object, objectMapper, urlHelper.Object, routeData, new Mock<ITranslationLocalizer>().Object);

            GetCartParameter sent = null;
            var service = new Mock<ICartService>();
            // The callback keeps the parameter the controller built, so the test can check it
            // after the call.
            service.Setup(o => o.GetCart(It.IsAny<GetCartParameter>()))
                .Callback<GetCartParameter>(o => sent = o)
                .Returns(new GetCartResult { Cart = new CustomerOrder { Id = Guid.NewGuid(), Status = "Cart", OrderNumber = "W1001", TaxCalculated = true }, OrderSubTotal = 12.5m, OrderGrandTotal = 14m, TotalTax = 1.5m });
            var controller = new CartsV1Controller(Mock.Of<ICookieManager>(o => o.Get(It.IsAny<string>()) == "cache"), service.Object, null, null, mapper, null, null, null)
            {
                // expand=cartlines,shipping is what should turn on line results and shipping, and
                // nothing else.
                Request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/v1/carts/current?expand=cartlines,shipping"),
                Configuration = new HttpConfiguration()
            };

            // Result blocks on the task so the test stays synchronous.
            var answer = controller.GetAsync("current").Result;

            // "current" means the signed-in cart, so no CartId is sent.
            Assert.Null(sent.CartId);
            Assert.True(sent.GetCartLineResults && sent.CalculateShipping);
            // Tax and ship-tos were not in the expand list, so they stay off.
            Assert.False(sent.CalculateTax || sent.GetShipTos);
            var model = Assert.IsType<OkNegotiatedContentResult<CartModel>>(answer).Content;
            Assert.Equal("current", model.Id);
            Assert.Equal("W1001", model.OrderNumber);
            Assert.Equal("$12.50", model.OrderSubTotalDisplay);
            Assert.Equal("$14.00", model.OrderGrandTotalDisplay);
            Assert.Equal("$1.50", model.TotalTaxDisplay);
            Assert.Equal("CartLinesV1", model.CartLinesUri);
        }
    }
}
