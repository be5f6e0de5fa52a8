/*
 * Tests TaxCalculatorAvalara against a Python server, avatax.py, that is started on port 18096
 * from the repository's stubs folder. The calculator is built from Moq mocks: every line is
 * active, a line's net price is unit price times quantity, the order discount is 10, and the
 * account, license and freight tax code settings are fixed. CalculateTax runs inside
 * PluginLocator.Run, which supplies a unit of work factory whose Country table is empty. An
 * Illinois order must come back with the expected state tax and TaxCalculated set; state "ZZ" must
 * raise an HttpException with code 400.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using System.Web;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Tax;
    using Moq;
    using Xunit;

    /// <summary>
    /// The "Avalara" tax calculator against its replacement stubs/AvaTax on 127.0.0.1:18096 (the tests'
    /// app setting AvaTax.Url): the lines and the freight, less the order's discount, at the ship-to's
    /// rate; a ship-to the service can't place is an invalid address.
    /// </summary>
    public class AvalaraTaxTests
    {
        [Fact]
        public void Avalara_TaxesTheLinesAndFreight_LessTheDiscount_AndRefusesAnUnknownPlace()
        {
            // Same upward walk to the folder holding "stubs" as in the 3Plenish job test.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            var lines = new Mock<IOrderLineUtilities>();
            lines.Setup(o => o.GetIsActive(It.IsAny<OrderLine>())).Returns(true);
            // For the order built below: the first line is 50 × 2 = 100 and the second 50 × 1 =
            // 50.
            lines.Setup(o => o.GetTotalNetPrice(It.IsAny<OrderLine>())).Returns((OrderLine l) => l.UnitNetPrice * l.QtyOrdered);
            var orders = Mock.Of<ICustomerOrderUtilities>(o => o.GetPromotionOrderDiscountTotal(It.IsAny<CustomerOrder>()) == 10m);
            var settings = Mock.Of<AvalaraSettings>(o => o.TaxServiceAccount == "1" && o.TaxServiceLicense == "key" && o.FreightTaxCode == "FR");
            var calculator = new TaxCalculatorAvalara(lines.Object, orders, Mock.Of<IProductUtilities>(), settings, Mock.Of<TaxesSettings>());
            // The Country repository returns an empty set, so the calculator finds no country
            // rows.
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetRepository<Country>() == Mock.Of<IRepository<Country>>(r => r.GetTable() == new Country[0].AsQueryable()));
            // Code run through locator.Run gets its unit of work from this factory.
            var locator = new PluginLocator().Add(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork));
            var origin = new OriginAddress { Address1 = "1 Main St", City = "Chicago", Region = "IL" };

            // The port is fixed, so a process already holding 18096 makes the calls below fail.
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "AvaTax", "avatax.py") + " 18096") { UseShellExecute = false }))
            {
                try
                {
                    // Polls up to 100 times, 100 ms apart, about 10 seconds.
                    for (var i = 0; i < 100 && !Listening(18096); i++)
                    {
                        Thread.Sleep(100);
                    }

                    var illinois = Order("IL");
                    locator.Run(() => { calculator.CalculateTax(origin, illinois); return 0; });
                    // 6.88 is the amount the server answers for these lines, the freight of 20 and
                    // the discount of 10.
                    Assert.Equal(6.88m, illinois.StateTax);
                    Assert.True(illinois.TaxCalculated);

                    // Run takes a function, so the call is wrapped in a lambda that returns 0.
                    var unknown = Assert.Throws<HttpException>(() => locator.Run(() => { calculator.CalculateTax(origin, Order("ZZ")); return 0; }));
                    Assert.Equal(400, unknown.GetHttpCode());
                }
                finally
                {
                    // Kill ends the server even when an assert failed.
                    server.Kill();
                }
            }
        }

        private static CustomerOrder Order(string state)
        {
            var order = new CustomerOrder { Type = "Order", Website = new Website(), STAddress1 = "2 Oak St", STState = state, STCountry = "US", ShippingCharges = 20 };
            order.OrderLines.Add(new OrderLine { UnitNetPrice = 50, QtyOrdered = 2, Product = new Product() });
            // The second line carries tax code "NT" in TaxCode1, while the first has none.
            order.OrderLines.Add(new OrderLine { UnitNetPrice = 50, QtyOrdered = 1, TaxCode1 = "NT", Product = new Product() });
            return order;
        }

        /// <summary>
        /// Same probe as in the 3Plenish job test: a successful connect means the server is
        /// listening.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
