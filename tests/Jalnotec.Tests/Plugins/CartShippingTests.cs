/*
 * Runs the CalculateShipping cart pricing pipe with a shipping pipeline mock that prices two ship
 * vias, then checks which ship via the cart ends up with and what it is charged. Every test goes
 * through Price, which builds a new pipe, mock and site context on each call, so no two carts
 * share state. The chosen ship via and its charge are written onto the CustomerOrder passed in,
 * which is why the tests assert on the cart as well as on the result.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pipelines.Shipping;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Plugins.Pipelines.Pricing.Pipes.GetCartPricingPipes;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart pricing pipe CalculateShipping picks the cart's ship via from the shipping pipeline's
    /// costs and charges its rounded cost.
    /// </summary>
    public class CartShippingTests
    {
        /// <summary>
        /// ground is the default ship via of the primary carrier, so it is the pick when nothing on
        /// the cart names another; xUnit builds a new class instance for each test, so both Ids
        /// differ from test to test.
        /// </summary>
        private readonly ShipVia ground = new ShipVia { Id = Guid.NewGuid(), IsDefault = true, Carrier = new Carrier { IsPrimaryCarrier = true } };

        private readonly ShipVia express = new ShipVia { Id = Guid.NewGuid(), Carrier = new Carrier() };

        private GetCartPricingResult Price(CustomerOrder cart, Guid? shipViaId = null)
        {
            var shipping = new Mock<IShippingPipeline>();
            // Both costs carry a third decimal place so the rounding shows: 25.456 must be charged
            // as 25.46 and 10.004 as 10.00.
            shipping.Setup(o => o.GetShippingCosts(It.IsAny<GetShippingCostsParameter>())).Returns(
                new GetShippingCostsResult { ShippingCosts = { new ShippingCost(this.ground, 10.004m), new ShippingCost(this.express, 25.456m) } });
            var siteContext = Mock.Of<ISiteContext>(o => o.UserProfileDto == new UserProfileDto());
            var locator = new PluginLocator().Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == Mock.Of<ISiteContextService>(s => s.GetSiteContext() == siteContext)));
            var pipe = new CalculateShipping(new Lazy<IShippingPipeline>(() => shipping.Object), Mock.Of<ICartPipeline>());
            // Execute runs inside locator.Run, which holds the site context factory added above; a
            // ShipViaId, when given, asks for that ship via by id.
            return locator.Run(() => pipe.Execute(null, new GetCartPricingParameter(cart) { CalculateShipping = true, ShipViaId = shipViaId }, new GetCartPricingResult()));
        }

        [Fact]
        public void TheShipTosShipVia_WinsOverThePrimaryCarriersDefault_AndItsCostIsCharged()
        {
            // The ship-to names express while ground is the default, so the asserts below show the
            // ship-to's choice wins and sets RecalculatePromotions.
            var cart = new CustomerOrder { ShipTo = new Customer { ShipViaId = this.express.Id }, Customer = new Customer() };
            Assert.Equal(ResultCode.Success, this.Price(cart).ResultCode);
            Assert.Equal(this.express.Id, cart.ShipViaId);
            Assert.Equal(25.46m, cart.ShippingCharges);
            Assert.True(cart.RecalculatePromotions);

            var plain = new CustomerOrder { Customer = new Customer() };
            this.Price(plain);
            Assert.Equal(this.ground.Id, plain.ShipViaId);
            Assert.Equal(10m, plain.ShippingCharges);
        }

        [Fact]
        public void AnUnknownShipVia_IsAnError_AndChargesNothing()
        {
            // ShippingCharges starts at 5, so the 0 asserted below shows a failed lookup clears an
            // earlier charge.
            var cart = new CustomerOrder { Customer = new Customer(), ShippingCharges = 5 };
            var result = this.Price(cart, Guid.NewGuid());
            Assert.Equal(ResultCode.Error, result.ResultCode);
            Assert.Equal(SubCode.OperationFailed, result.SubCode);
            Assert.Null(cart.ShipViaId);
            Assert.Equal(0m, cart.ShippingCharges);
        }
    }
}
