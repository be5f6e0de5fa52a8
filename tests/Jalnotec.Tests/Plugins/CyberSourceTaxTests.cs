/*
 * Runs TaxCalculatorCyberSource against a local HTTP server started with python3 from
 * stubs/CyberSourceTax on port 18095, with the country repository, order line utilities and
 * settings all mocked. WithService finds the script, builds the calculator, starts the server,
 * waits until the port accepts connections, runs the test body and kills the server whatever the
 * outcome. Order builds a three-line order for a given state and country, and each test reads
 * StateTax and TaxCalculated back from it after CalculateTax.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Data.Entities;
    using Jalnotec.TaxCalculator.CyberSource;
    using Jalnotec.TaxCalculator.CyberSource.SystemSettings;
    using Moq;
    using Xunit;

    /// <summary>
    /// The "CyberSource" tax calculator against its replacement stubs/CyberSourceTax on
    /// 127.0.0.1:18095 (the tests' app setting cybs.serviceUrl): the order's tax is the reply's, at the
    /// ship-to state's rate, and a place the service has no rate for leaves it untaxed; amounts go both ways with a
    /// decimal point whatever the server's culture.
    /// </summary>
    public class CyberSourceTaxTests
    {
        [Fact]
        public void CyberSource_TaxesTheActiveLines_AtTheShipTosRate()
        {
            WithService(calculator =>
            {
                // Active lines are 3 × 10 and 2 × 25, 80 in all; the 99-priced line is reported
                // inactive by the mocked utilities.
                var illinois = Order("IL");
                calculator.CalculateTax(new OriginAddress(), illinois);
                Assert.Equal(5.00m, illinois.StateTax);
                Assert.True(illinois.TaxCalculated);

                // A place the service has no rate for; since Order starts StateTax at 1, the 0
                // asserted shows the calculator overwrites it rather than keeping the old value.
                var elsewhere = Order("ZZ", "Nowhere");
                calculator.CalculateTax(new OriginAddress(), elsewhere);
                Assert.Equal(0m, elsewhere.StateTax);
                Assert.False(elsewhere.TaxCalculated);
            });
        }

        [Fact]
        public void CyberSource_OnAServerWithACommaDecimalCulture_SendsAndReadsPointDecimals()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma, so this checks amounts are sent and parsed with
            // a point whatever the thread culture; the old culture is restored in finally so later
            // tests on this thread keep theirs.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                WithService(calculator =>
                {
                    var illinois = Order("IL");
                    // The first line becomes 3 × 10.5 = 31.5, so the active total is 81.5 and the
                    // expected tax moves from 5.00 to 5.09.
                    illinois.OrderLines.First().UnitNetPrice = 10.5m;
                    calculator.CalculateTax(new OriginAddress(), illinois);
                    Assert.Equal(5.09m, illinois.StateTax);
                });
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        private static void WithService(Action<TaxCalculatorCyberSource> test)
        {
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            // The calculator's country lookup sees only United States, ISO code US.
            var unitOfWork = Mock.Of<IUnitOfWork>(o => o.GetRepository<Country>() == Mock.Of<IRepository<Country>>(r => r.GetTable() == new[] { new Country { Name = "United States", IsoCode2 = "US" } }.AsQueryable()));
            var lines = new Mock<IOrderLineUtilities>();
            // Lines priced 99 fail the It.Is match and get Moq's default of false, so they count
            // as inactive.
            lines.Setup(o => o.GetIsActive(It.Is<OrderLine>(l => l.UnitNetPrice != 99))).Returns(true);
            var calculator = new TaxCalculatorCyberSource(new Lazy<IUnitOfWorkFactory>(() => Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork)), lines.Object, Mock.Of<CyberSourceTaxSettings>(o => o.MerchantId == "m1"));

            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "CyberSourceTax", "cybersource_tax.py") + " 18095") { UseShellExecute = false }))
            {
                try
                {
                    // Polls up to 100 times at 100 ms, about ten seconds, for the script to start
                    // listening; the test body runs after that either way.
                    for (var i = 0; i < 100 && !Listening(18095); i++)
                    {
                        Thread.Sleep(100);
                    }

                    test(calculator);
                }
                finally
                {
                    // Kill sits in finally so a failing assertion never leaves the script holding
                    // port 18095 for the next test.
                    server.Kill();
                }
            }
        }

        private static CustomerOrder Order(string state, string country = "United States")
        {
            var order = new CustomerOrder { Website = new Website(), Customer = new Customer(), STState = state, STCountry = country, BTCountry = country, StateTax = 1 };
            order.OrderLines.Add(new OrderLine { UnitNetPrice = 10, QtyOrdered = 3, Product = new Product() });
            order.OrderLines.Add(new OrderLine { UnitNetPrice = 25, QtyOrdered = 2, Product = new Product() });
            order.OrderLines.Add(new OrderLine { UnitNetPrice = 99, QtyOrdered = 1, Product = new Product() });
            return order;
        }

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
