/*
 * Resolves the calculator registered as Vertex from the test database's container. It runs that
 * calculator against a Python stub on port 18098 that knows one rate, IL=6.25. An Illinois quote
 * is taxed at that rate. A quote for ZZ, which has no rate, makes the calculator throw and leaves
 * the order's tax at zero and marked as not calculated.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net.Sockets;
    using System.Threading;
    using Jalnotec.Core.Plugins.Tax;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Xunit;

    /// <summary>
    /// The "Vertex" tax calculator from the start's container (its V70 client, the pipeline's request and
    /// service pipes) against its replacement stubs/VertexTax on 127.0.0.1:18098 (the tests' app setting
    /// VertexTaxServiceUrl): a quote's tax at the destination's rate on the lines less the order's
    /// promotion share; a destination the service has no rate for fails the calculation.
    /// </summary>
    public class VertexTaxTests
    {
        [Fact]
        public void Vertex_TaxesTheOrdersLines_AtTheDestinationsRate()
        {
            // Walks up from the base folder until a folder holds the stubs folder.
            var root = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
            }

            var calculator = TestDatabase.Locator.GetInstance<ITaxCalculator>("Vertex");
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(root, "stubs", "VertexTax", "vertex_tax.py") + " 18098 IL=6.25") { UseShellExecute = false }))
            {
                try
                {
                    // Waits up to about 10 seconds for the stub, and carries on even if the port
                    // never opens.
                    for (var i = 0; i < 100 && !Listening(18098); i++)
                    {
                        Thread.Sleep(100);
                    }

                    var illinois = Order("IL");
                    calculator.CalculateTax(new OriginAddress { City = "Chicago", Region = "IL" }, illinois);
                    // The lines total 30 + 50 = 80, and 80 at 6.25 percent is 5.00, which replaces
                    // the starting StateTax of 1.
                    Assert.Equal(5.00m, illinois.StateTax);
                    Assert.True(illinois.TaxCalculated);

                    var elsewhere = Order("ZZ");
                    Assert.ThrowsAny<Exception>(() => calculator.CalculateTax(new OriginAddress(), elsewhere));
                    // StateTax started at 1, so 0 here shows that the calculator cleared it before
                    // the call failed.
                    Assert.Equal(0m, elsewhere.StateTax);
                    Assert.False(elsewhere.TaxCalculated);
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        private static CustomerOrder Order(string state)
        {
            // StateTax starts at 1, so both results show whether the calculator wrote it.
            var order = new CustomerOrder { OrderNumber = "V-" + state, Type = "Quote", Status = "QuoteProposed", OrderDate = DateTimeOffset.Now, Customer = new Customer { ErpNumber = "C1" }, STState = state, STCountry = "USA", StateTax = 1 };
            order.OrderLines.Add(new OrderLine { Line = 1, UnitNetPrice = 10, QtyOrdered = 3, TotalNetPrice = 30, CustomerOrder = order, Product = new Product { ErpNumber = "P1", ActivateOn = DateTimeOffset.Now.AddDays(-1) } });
            order.OrderLines.Add(new OrderLine { Line = 2, UnitNetPrice = 25, QtyOrdered = 2, TotalNetPrice = 50, CustomerOrder = order, Product = new Product { ErpNumber = "P2", ActivateOn = DateTimeOffset.Now.AddDays(-1) } });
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
