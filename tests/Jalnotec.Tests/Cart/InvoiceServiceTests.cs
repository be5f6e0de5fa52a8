/*
 * Exercises the invoice and order services as the test container builds them, on invoice and order
 * history rows saved to the test database. Each test saves rows under a fresh random customer
 * number and then calls SignInAs. SignInAs points the mocked site context at a bill-to with that
 * number, so the services find only those rows. The history settings are replaced with mocks while
 * an instance lives. Dispose runs the restore actions that TestDatabase.Replace returned and
 * resets the site context mock. The last test maps a hand-built real-time DataSet directly,
 * without the container.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Data;
    using System.Linq;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Invoice.Services;
    using Jalnotec.Invoice.Services.Handlers.Helpers;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.SystemSettings;
    using Jalnotec.Order.Services;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.SystemSettings;
    using Jalnotec.Order.WebApi.V1.Mappers;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The invoice list, one invoice, one order, its shipments and its cancellation request: the invoice and order services as the container builds it (its handler
    /// chains found by the handler factory), on the stored invoice history of the test database.
    /// </summary>
    public class InvoiceServiceTests : IDisposable
    {
        // The history settings answer stored history, no real-time calls; the others read the database (a
        // mocked StorefrontApiSettings here gave every later list a page size of 0). The tests after these
        // read the program's own again.
        private readonly Action[] restore = { TestDatabase.Replace(new Mock<InvoiceHistorySettings>().Object), TestDatabase.Replace(new Mock<OrderHistorySettings>().Object) };

        /// <summary>
        /// Runs after each test.
        /// </summary>
        public void Dispose()
        {
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            // Each action returned by Replace puts back the setting it replaced.
            Array.ForEach(this.restore, o => o());
        }

        /// <summary>
        /// The website has a new id that no row carries. The bill-to has only its customer number
        /// set, the number the history rows are saved under.
        /// </summary>
        private static void SignInAs(string billToNumber)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.BillTo).Returns(new Customer { CustomerNumber = billToNumber });
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
        }

        [Fact]
        public void TheInvoiceList_HoldsTheBillTosInvoices_AndOneInvoiceIsFoundByNumber()
        {
            // A unique customer number, so rows of other tests never show up in this bill-to's
            // list.
            var customerNumber = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // Two invoices of this bill-to, with totals of 10 and 25.
            foreach (var (number, total) in new[] { ("I1", 10m), ("I2", 25m) })
            {
                unitOfWork.GetRepository<InvoiceHistory>().Insert(new InvoiceHistory { InvoiceNumber = customerNumber + number, CustomerNumber = customerNumber, InvoiceTotal = total, CurrencyCode = "USD" });
            }

            // A third invoice under another customer, whose number still starts with this test's
            // prefix.
            unitOfWork.GetRepository<InvoiceHistory>().Insert(new InvoiceHistory { InvoiceNumber = customerNumber + "X", CustomerNumber = "someone else" });
            unitOfWork.Save();
            SignInAs(customerNumber);
            var service = TestDatabase.Locator.GetInstance<IInvoiceService>();

            // Sorted by total, highest first: I2 (25) comes before I1 (10).
            var list = service.GetInvoiceCollection(new GetInvoiceCollectionParameter { Sort = "InvoiceTotal DESC", Page = 1, PageSize = 10 });
            var one = service.GetInvoice(new GetInvoiceParameter(customerNumber + "I1"));
            // The other customer's invoice, looked up by its exact number.
            var other = service.GetInvoice(new GetInvoiceParameter(customerNumber + "X"));

            Assert.Equal(ResultCode.Success, list.ResultCode);
            Assert.Equal(new[] { customerNumber + "I2", customerNumber + "I1" }, list.GetInvoiceResults.Select(o => o.InvoiceHistory.InvoiceNumber));
            Assert.Equal(10m, one.InvoiceHistory.InvoiceTotal);
            // The number exists, but not for this bill-to, so it is not found.
            Assert.Equal(SubCode.InvoiceNotFound, other.SubCode);
        }

        [Fact]
        public void OneOrder_IsFoundByItsWebOrderNumber_InTheBillTosOrderHistory()
        {
            var customerNumber = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // One submitted order, found below by its web order number.
            unitOfWork.GetRepository<OrderHistory>().Insert(new OrderHistory { WebOrderNumber = customerNumber + "W1", ErpOrderNumber = customerNumber + "E1", CustomerNumber = customerNumber, OrderTotal = 84.5m, CurrencyCode = "USD", Status = "Submitted" });
            // A USD row is added only when the database has none, so the result's currency can be
            // found by its code.
            if (!unitOfWork.GetRepository<Currency>().GetTable().Any(o => o.CurrencyCode == "USD"))
            {
                unitOfWork.GetRepository<Currency>().Insert(new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$" });
            }

            unitOfWork.Save();
            SignInAs(customerNumber);

            var result = TestDatabase.Locator.GetInstance<IOrderService>().GetOrder(new GetOrderParameter(customerNumber + "W1"));

            Assert.Equal(ResultCode.Success, result.ResultCode);
            // ERP number, total and currency come back from the stored row. A null currency fails
            // the check instead of throwing.
            Assert.Equal(new object[] { customerNumber + "E1", 84.5m, "USD" }, new object[] { result.OrderHistory.ErpOrderNumber, result.OrderHistory.OrderTotal, result.Currency?.CurrencyCode });
        }

        /// <summary>An order number the bill-to has no order under ends the chain as not found (its later steps read the order).</summary>
        [Fact]
        public void AnUnknownOrderNumber_IsNotFound()
        {
            SignInAs("C" + Guid.NewGuid().ToString("N").Substring(0, 8));

            // Order lines are asked for too.
            var result = TestDatabase.Locator.GetInstance<IOrderService>().GetOrder(new GetOrderParameter("ZNOPE99") { GetOrderLines = true });

            Assert.Equal(SubCode.NotFound, result.SubCode);
        }

        [Fact]
        public void AnOrdersShipments_AreFoundByItsWebOrderNumber_WithTheirPackages()
        {
            // Runs the order mapper startup task, with null arguments, before the service maps the
            // shipments.
            new OrderMapperStartupTask().Run(null, null);
            var customerNumber = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<OrderHistory>().Insert(new OrderHistory { WebOrderNumber = customerNumber + "W1", CustomerNumber = customerNumber });
            // The shipment is tied to the order only by its web order number, and has one package
            // with a tracking number.
            var shipment = new Shipment { ShipmentNumber = customerNumber + "S1", WebOrderNumber = customerNumber + "W1", ShipmentDate = DateTimeOffset.Now };
            shipment.ShipmentPackages.Add(new ShipmentPackage { TrackingNumber = "TRK1" });
            unitOfWork.GetRepository<Shipment>().Insert(shipment);
            unitOfWork.Save();
            SignInAs(customerNumber);

            var result = TestDatabase.Locator.GetInstance<IOrderService>().GetOrder(new GetOrderParameter(customerNumber + "W1") { GetShipments = true });

            Assert.Equal(customerNumber + "S1", result.Shipments.Single().ShipmentNumber);
            Assert.Equal("TRK1", result.Shipments.Single().ShipmentPackages.Single().TrackingNumber);
        }

        [Fact]
        public void AnOrdersCancellationRequest_IsSavedAsItsStatus()
        {
            var customerNumber = "C" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<OrderHistory>().Insert(new OrderHistory { WebOrderNumber = customerNumber + "W1", ErpOrderNumber = string.Empty, CustomerNumber = customerNumber, Status = "Submitted" });
            unitOfWork.Save();
            SignInAs(customerNumber);

            // Sets the order's status to CancellationRequested by its web order number.
            var result = TestDatabase.Locator.GetInstance<IOrderService>().UpdateOrder(new UpdateOrderParameter(customerNumber + "W1") { Status = "CancellationRequested" });

            Assert.Equal(ResultCode.Success, result.ResultCode);
            // Read without tracking, so the status is the one saved in the database.
            Assert.Equal("CancellationRequested", TestDatabase.UnitOfWork().GetRepository<OrderHistory>().GetTableAsNoTracking().Single(o => o.CustomerNumber == customerNumber).Status);
        }

        /// <summary>A status for an order number the bill-to has no order under ends as not found, as the get does.</summary>
        [Fact]
        public void AnUnknownOrdersCancellationRequest_IsNotFound()
        {
            SignInAs("C" + Guid.NewGuid().ToString("N").Substring(0, 8));

            // The same number that has no order, now with a status to save.
            var result = TestDatabase.Locator.GetInstance<IOrderService>().UpdateOrder(new UpdateOrderParameter("ZNOPE99") { Status = "CancellationRequested" });

            Assert.Equal(SubCode.NotFound, result.SubCode);
        }

        /// <summary>The real-time invoice list of two invoices: each invoice gets only the lines of its own number.</summary>
        [Fact]
        public void RealTimeInvoices_EachGetOnlyTheLinesOfTheirNumber()
        {
            // Invoices and lines are two tables tied only by the InvoiceNumber column: I1 has one
            // line, I2 has two.
            var dataSet = new DataSet();
            var invoices = dataSet.Tables.Add("InvoiceHistory");
            var lines = dataSet.Tables.Add("InvoiceHistoryLine");
            invoices.Columns.Add("InvoiceNumber");
            lines.Columns.Add("InvoiceNumber");
            lines.Columns.Add("Description");
            invoices.Rows.Add("I1");
            invoices.Rows.Add("I2");
            lines.Rows.Add("I1", "Bolt");
            lines.Rows.Add("I2", "Nut");
            lines.Rows.Add("I2", "Washer");

            // The DataSet is turned into XML first, and the mapper reads it back from that XML.
            var mapped = new RealTimeInvoiceCollectionDataSetMapper().MapDataSetToInvoiceCollection(XmlDatasetManager.ConvertDatasetToXml(dataSet));

            // Lines are matched to invoices by number and keep their row order, so I2 gets Nut,
            // then Washer.
            Assert.Equal(new[] { "I1 Bolt", "I2 Nut,Washer" }, mapped.Select(o => o.InvoiceNumber + " " + string.Join(",", o.InvoiceHistoryLines.Select(l => l.Description))));
        }
    }
}
