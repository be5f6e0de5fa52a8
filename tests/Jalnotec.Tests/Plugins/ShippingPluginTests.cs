/*
 * Tests the "Standard" order packager and the "ZoneWeight" rating service on in-memory carriers
 * and orders, with mocks for the line, product and ship via utilities. The packager test expects
 * ship-separately products to be split by their package quantity and the remaining weight to go
 * into the smallest active box that holds it. The rating test expects the ship-to's zone to be
 * chosen by postal code range, each package to be priced by a weight tier, and the cost to be
 * totalled for each enabled ship via.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Shipping;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Shipping.OrderPackagers;
    using Jalnotec.Plugins.Shipping.RatingServices;
    using Moq;
    using Xunit;

    /// <summary>
    /// The "Standard" order packager and the "ZoneWeight" rating service.
    /// </summary>
    public class ShippingPluginTests
    {
        [Fact]
        public void StandardPackager_FillsTheSmallestBoxThatHolds_AndPacksShipSeparatelyProductsByTheirPackageQuantity()
        {
            var carrier = new Carrier();
            carrier.CarrierPackages.Add(new CarrierPackage { Weight = 10, Length = 10, Width = 10, Height = 10 });
            carrier.CarrierPackages.Add(new CarrierPackage { Weight = 30, Length = 20, Width = 20, Height = 20 });
            // The inactive box is small enough to hold the one-unit leftover below, yet the
            // expected packages never use it.
            carrier.CarrierPackages.Add(new CarrierPackage { Weight = 5, Length = 1, Width = 1, Height = 1, IsActive = false });
            // Nine units that GetIsActive reports as inactive, so no package carries them.
            var inactive = new OrderLine { QtyOrdered = 9, Product = new Product { ShippingWeight = 1 } };
            var order = new CustomerOrder { Type = "Order" };
            order.OrderLines.Add(new OrderLine { QtyOrdered = 5, Product = new Product { ShippingWeight = 4 } });
            // 5 units at 2 per package give two packages of 2 × 3 = 6 at the product's length 5;
            // the one unit left (3) goes into the smallest box whose weight of 10 holds it, with
            // that box's length 10.
            order.OrderLines.Add(new OrderLine { QtyOrdered = 5, Product = new Product { ShippingWeight = 3, ShipSeparately = true, QtyPerShippingPackage = 2, ShippingLength = 5, ShippingWidth = 5, ShippingHeight = 5 } });
            // 50 exceeds every box; with ShippingAmountOverride 0 this line appears in no expected
            // package.
            order.OrderLines.Add(new OrderLine { QtyOrdered = 1, Product = new Product { ShippingWeight = 50, ShippingAmountOverride = 0 } });
            order.OrderLines.Add(inactive);
            // True for every line except inactive, for which the loose mock returns false.
            var lines = Mock.Of<IOrderLineUtilities>(o => o.GetIsActive(It.Is<OrderLine>(l => l != inactive)) == true);
            var products = new Mock<IProductUtilities>();
            // The weight per unit comes straight from the product, whatever the unit of measure.
            products.Setup(o => o.GetShippingWeight(It.IsAny<Product>(), It.IsAny<string>())).Returns((Product p, string unitOfMeasure) => p.ShippingWeight);
            var packager = new OrderPackagerStandard(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == Mock.Of<IUnitOfWork>()), lines, products.Object, Mock.Of<ShippingGeneralSettings>());

            var packages = packager.MakePackages(order, carrier).Select(o => (o.Weight, o.Length)).ToList();

            // The 5 × 4 = 20 of ordinary weight exceeds the 10 box, so it takes the 20 box, listed
            // after the ship-separately packages.
            Assert.Equal(new[] { (6m, 5m), (6m, 5m), (3m, 10m), (20m, 20m) }, packages);
        }

        [Fact]
        public void ZoneWeight_RatesEachPackageByTheShipTosZone_AndTheFirstWeightTierThatHoldsIt()
        {
            var carrier = new Carrier();
            var zone = new CarrierZone();
            zone.CarrierZonePostalCodeRanges.Add(new CarrierZonePostalCodeRange { PostalCodeStartRange = "60000", PostalCodeEndRange = "62999" });
            zone.CarrierZoneRates.Add(new CarrierZoneRate { Weight = 20, Rate = 15 });
            // Tiers are added heaviest first, so the tier is not picked by list order.
            zone.CarrierZoneRates.Add(new CarrierZoneRate { Weight = 5, Rate = 7 });
            var farZone = new CarrierZone();
            farZone.CarrierZonePostalCodeRanges.Add(new CarrierZonePostalCodeRange { PostalCodeStartRange = "90000", PostalCodeEndRange = "99999" });
            farZone.CarrierZoneRates.Add(new CarrierZoneRate { Weight = 100, Rate = 99 });
            carrier.CarrierZones.Add(farZone);
            carrier.CarrierZones.Add(zone);
            // Active since yesterday and enabled; the second ship via is disabled and must yield
            // no cost.
            var ground = new ShipVia { Enable = true, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            carrier.ShipVias.Add(ground);
            carrier.ShipVias.Add(new ShipVia { Enable = false, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            var shipVias = new Mock<IShipViaUtilities>();
            // Adds 1 to each amount, so the expected total shows this is called once per package.
            shipVias.Setup(o => o.GetAmount(It.IsAny<ShipVia>(), It.IsAny<decimal>())).Returns((ShipVia shipVia, decimal amount) => amount + 1);
            var packages = new List<Package> { new Package { Weight = 3 }, new Package { Weight = 4.2m }, new Package { Weight = 25 } };

            // The padded " 62701 " still falls in the 60000–62999 zone rather than the far zone
            // listed first.
            var costs = new RatingServiceZoneWeight(shipVias.Object).RateShipment(null, new CustomerOrder { ShipTo = new Customer { PostalCode = " 62701 " } }, packages, carrier).ShippingCosts;

            Assert.Equal(ground, costs.Single().ShipVia);
            // 3 and 4.2 take the 5 tier at 7; 25, heavier than every tier, takes the 20 tier's 15;
            // with 1 added to each, 8 + 8 + 16 = 32.
            Assert.Equal((7m + 1) + (7m + 1) + (15m + 1), costs.Single().Cost);
        }
    }
}
