/*
 * Checks how the ship-from address for carrier rating is taken from the order's default warehouse,
 * depending on a shipping setting. Run mocks the setting, builds an order with the given warehouse
 * and calls the pipe once. The tests then read the address it leaves on the result.
 */
namespace Jalnotec.Tests.Cart
{
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Results;
    using Jalnotec.Core.SystemSetting.Groups.Shipping;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Pipelines.Shipping.Pipes.CalculateCarrierShippingCosts;
    using Moq;
    using Xunit;

    public class ShipFromAddressTests
    {
        /// <summary>
        /// Runs the pipe with no unit of work on a fresh result.
        /// </summary>
        private static CalculateCarrierShippingCostsResult Run(bool useOrderWarehouse, Warehouse warehouse)
        {
            // The setting property is mocked, so the pipe reads exactly the flag passed in.
            var settings = new Mock<ShippingGeneralSettings>();
            settings.Setup(o => o.UseOrderWarehouseForOriginAddress).Returns(useOrderWarehouse);
            var parameter = new CalculateCarrierShippingCostsParameter { CustomerOrder = new CustomerOrder { DefaultWarehouse = warehouse } };
            return new GetShipFromAddress(settings.Object).Execute(null, parameter, new CalculateCarrierShippingCostsResult());
        }

        private static Warehouse Warehouse() => new Warehouse
        {
            Address1 = "1 Dock Rd", City = "Springfield", State = "IL", PostalCode = "62701", Country = new Country { IsoCode2 = "US" }
        };

        [Fact]
        public void ShipsFromTheOrderWarehouse_WhenTheSettingSaysSo()
        {
            // Each warehouse field is copied across: State becomes Region, and the country's
            // two-letter ISO code becomes Country.
            var address = Run(true, Warehouse()).ShipFromAddress;

            Assert.Equal("1 Dock Rd", address.Address1);
            Assert.Equal("Springfield", address.City);
            Assert.Equal("IL", address.Region);
            Assert.Equal("62701", address.PostalCode);
            Assert.Equal("US", address.Country);
        }

        [Fact]
        public void LeavesTheAddressEmpty_WithoutTheSettingOrWithoutAWarehouse()
        {
            // With the setting off, the address object still exists but has no postal code.
            Assert.Null(Run(false, Warehouse()).ShipFromAddress.PostalCode);
            // With no warehouse, the result is the same even when the setting is on.
            Assert.Null(Run(true, null).ShipFromAddress.PostalCode);
        }
    }
}
