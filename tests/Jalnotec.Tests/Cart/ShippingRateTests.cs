/*
 * Checks three rating services against a carrier built in memory. Each service takes the carrier
 * and the order and returns one shipping cost per ship via. Only enabled ship vias whose
 * activation has begun and not ended are priced. Line totals come from a mocked line utility that
 * treats every line as active with a fixed net price.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Shipping.RatingServices;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart's shipping through the "Flat", "Percent" and "None" rating services: each active ship
    /// via of the carrier is priced by its flat fee, its rate tiers or its percent, never below its
    /// minimum, or at nothing.
    /// </summary>
    public class ShippingRateTests
    {
        [Fact]
        public void FlatRating_PricesEachActiveShipVia_ByFeeOrTier_WithChargesAndMinimum()
        {
            var carrier = new Carrier();
            // Only the enabled ship charge of 2 is added; the disabled 50 is not.
            carrier.ShipCharges.Add(new ShipCharge { Enable = true, Charge = 2 });
            carrier.ShipCharges.Add(new ShipCharge { Enable = false, Charge = 50 });
            var yesterday = DateTimeOffset.Now.AddDays(-1);
            // A flat fee of 10 plus the enabled charge of 2 gives 12.
            var ground = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, FlatFee = 10 };
            // With no flat fee, the rate tiers apply, under a minimum of 3.
            var tiered = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, MinimumFee = 3 };
            tiered.ShipRates.Add(new ShipRate { OrderAmount = 0, ChargeAmount = 7 });
            // The order's 150 reaches the 100 tier, which charges 0.
            tiered.ShipRates.Add(new ShipRate { OrderAmount = 100, ChargeAmount = 0 });
            // It was deactivated an hour after yesterday, so it is already inactive and gets no
            // cost.
            var retired = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, DeactivateOn = yesterday.AddHours(1), FlatFee = 1 };
            foreach (var shipVia in new[] { ground, tiered, retired })
            {
                carrier.ShipVias.Add(shipVia);
            }

            var order = new CustomerOrder { Type = "Order" };
            order.OrderLines.Add(new OrderLine { Id = Guid.NewGuid(), Product = new Product(), QtyOrdered = 3 });
            // Every line is active with a net price of 150, so the order amount is 150.
            var lines = Mock.Of<IOrderLineUtilities>(o => o.GetIsActive(It.IsAny<OrderLine>()) == true && o.GetTotalNetPrice(It.IsAny<OrderLine>()) == 150m);

            var costs = new RatingServiceFlat(lines, Mock.Of<IProductUtilities>()).RateShipment(null, order, null, carrier).ShippingCosts;

            // Only ground and tiered are priced; the retired ship via is left out.
            Assert.Equal(2, costs.Count);
            Assert.Equal(12m, costs.Single(o => o.ShipVia == ground).Cost);
            // The tier's 0, even with the 2 charge, stays under the minimum, so the cost is 3.
            Assert.Equal(3m, costs.Single(o => o.ShipVia == tiered).Cost);
        }

        [Fact]
        public void PercentRating_IsThePercentOfTheFreightableLines_PlusTheFee_NeverBelowTheMinimum()
        {
            var carrier = new Carrier();
            var yesterday = DateTimeOffset.Now.AddDays(-1);
            // 4 percent of 190 is 7.60, and adding the fee of 2 gives 9.60.
            var ground = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, ChargeAmount = 4, FlatFee = 2 };
            // 1 percent of 190 is 1.90, which is below the minimum of 5.
            var floored = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, ChargeAmount = 1, MinimumFee = 5 };
            // This ship via is disabled, so it is not priced.
            var disabled = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = false, ActivateOn = yesterday, ChargeAmount = 50 };
            foreach (var shipVia in new[] { ground, floored, disabled })
            {
                carrier.ShipVias.Add(shipVia);
            }

            var order = new CustomerOrder { Type = "Order" };
            order.OrderLines.Add(new OrderLine { Id = Guid.NewGuid(), Product = new Product() });
            // A line with its own shipping amount is not in the freightable total.
            order.OrderLines.Add(new OrderLine { Id = Guid.NewGuid(), Product = new Product { ShippingAmountOverride = 3 } });
            // Both lines report 190, but the override line is left out, so the freightable total
            // is 190.
            var lines = Mock.Of<IOrderLineUtilities>(o => o.GetIsActive(It.IsAny<OrderLine>()) == true && o.GetTotalNetPrice(It.IsAny<OrderLine>()) == 190m);

            var costs = new RatingServicePercent(lines, Mock.Of<IProductUtilities>()).RateShipment(null, order, null, carrier).ShippingCosts;

            Assert.Equal(2, costs.Count);
            Assert.Equal(9.60m, costs.Single(o => o.ShipVia == ground).Cost);
            Assert.Equal(5m, costs.Single(o => o.ShipVia == floored).Cost);
        }

        [Fact]
        public void NoneRating_ChargesNothing_ForEachActiveShipVia()
        {
            var carrier = new Carrier();
            var yesterday = DateTimeOffset.Now.AddDays(-1);
            // It has been active since yesterday, and this service ignores its flat fee of 10.
            var willCall = new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday, FlatFee = 10 };
            carrier.ShipVias.Add(willCall);
            // It activates tomorrow, so it is not yet active and is not priced.
            carrier.ShipVias.Add(new ShipVia { Id = Guid.NewGuid(), Carrier = carrier, Enable = true, ActivateOn = yesterday.AddDays(2) });

            var costs = new RatingServiceNone().RateShipment(null, new CustomerOrder(), null, carrier).ShippingCosts;

            // Only the active ship via is returned, at no cost.
            Assert.Equal(willCall, costs.Single().ShipVia);
            Assert.Equal(0m, costs.Single().Cost);
        }
    }
}
