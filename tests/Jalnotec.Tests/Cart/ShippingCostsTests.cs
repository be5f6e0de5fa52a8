namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Plugins.Pipelines.Shipping;
    using Jalnotec.Core.Plugins.Pipelines.Shipping.Parameters;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// The cart's shipping costs through the shipping pipeline as the container builds it: each enabled
    /// carrier of the customer is rated by its rating service, a ship code offered twice is taken once
    /// (on the test database: the packages are made from the saved order).
    /// </summary>
    public class ShippingCostsTests
    {
        [Fact]
        public void GetShippingCosts_RatesTheCustomersEnabledCarriers_EachShipCodeOnce()
        {
            var yesterday = DateTimeOffset.Now.AddDays(-1);
            Carrier Carrier(bool enable, params (string Code, decimal Fee)[] shipVias)
            {
                var carrier = new Carrier { Name = "C" + Guid.NewGuid().ToString("N"), RatingService = "Flat", Enable = enable };
                foreach (var (code, fee) in shipVias)
                {
                    carrier.ShipVias.Add(new ShipVia { Carrier = carrier, ShipCode = code, Enable = true, ActivateOn = yesterday, FlatFee = fee });
                }

                return carrier;
            }

            var customer = new Customer { CustomerNumber = "S" + Guid.NewGuid().ToString("N").Substring(0, 8), IsBillTo = true, IsActive = true };
            customer.Carriers.Add(Carrier(true, ("Ground", 10m), ("Air", 30m)));
            customer.Carriers.Add(Carrier(true, ("Ground", 4m), ("Freight", 50m)));
            customer.Carriers.Add(Carrier(false, ("Courier", 1m)));
            var name = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var order = new CustomerOrder { Status = "Cart", Type = "Order", OrderNumber = name, FulfillmentMethod = "Ship", Customer = customer, ShipTo = customer, Website = new Website { Name = name, DomainName = name + ".example", Theme = new Theme { Name = name } } };
            // The packages are made from the order as saved.
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Insert(order);
            unitOfWork.Save();

            var result = TestDatabase.Locator.GetInstance<IShippingPipeline>().GetShippingCosts(new GetShippingCostsParameter { CustomerOrder = order });

            Assert.Equal(ResultCode.Success, result.ResultCode);
            Assert.Equal(new[] { "Air:30", "Freight:50", "Ground:10" }, result.ShippingCosts.Select(o => o.ShipCode + ":" + o.Cost.ToString("0")).OrderBy(o => o));
        }
    }
}
