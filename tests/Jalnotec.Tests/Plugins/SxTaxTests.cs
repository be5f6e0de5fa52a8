/*
 * Checks that the calculator takes the order's state tax and the line's net price from the result
 * of a real-time Quote Request job run for the order number. It also checks that an order whose
 * customer number is ABANDONED CART runs no job.
 */
namespace Jalnotec.Tests.Plugins
{
    using System.Collections.ObjectModel;
    using System.Data;
    using System.IO;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.Tax;
    using Moq;
    using Xunit;

    /// <summary>
    /// The "Sx" tax calculator: the ERP's real-time "Quote Request" job answers the order's tax and the
    /// lines' quoted prices; an abandoned cart asks nothing.
    /// </summary>
    public class SxTaxTests
    {
        [Fact]
        public void Sx_TakesTheTaxAndTheQuotedLinePrices_FromTheErpsQuoteRequest()
        {
            var table = new DataTable("QuoteRequest");
            table.Columns.Add("SalesTaxAmount");
            table.Columns.Add("ProductNumber");
            table.Columns.Add("UnitOfMeasure");
            table.Columns.Add("UnitNetPrice");
            table.Rows.Add("7.25", "P1", "EA", "12.5");
            var dataSet = new DataSet();
            dataSet.Tables.Add(table);
            var xml = new StringWriter();
            // Written with its schema, so the job's ResultData carries the table's columns along
            // with the row.
            dataSet.WriteXml(xml, XmlWriteMode.WriteSchema);
            var jobs = new Mock<IIntegrationJobSchedulingService>();
            // The mock answers only this exact call: job name, null data set and parameters, order
            // number O1 and false.
            jobs.Setup(o => o.RunRealTimeIntegrationJob("Quote Request", null, null, "O1", false)).Returns(new IntegrationJob { ResultData = xml.ToString() });
            var line = new OrderLine { UnitNetPrice = 10, Product = new Product { ErpNumber = "P1", UnitOfMeasure = "EA" } };
            var order = new CustomerOrder { OrderNumber = "O1", Type = "Order", Customer = new Customer { CustomerNumber = "C1" } };
            order.OrderLines.Add(line);
            var calculator = new TaxCalculatorSx(jobs.Object, Mock.Of<IProductUtilities>());

            calculator.CalculateTax(null, order);

            Assert.Equal(7.25m, order.StateTax);
            // The line started at 10, so 12.5 can only have come from the row for P1 in EA.
            Assert.Equal(12.5m, line.UnitNetPrice);
            Assert.True(order.TaxCalculated);

            calculator.CalculateTax(null, new CustomerOrder { Customer = new Customer { CustomerNumber = "ABANDONED CART" } });
            // Once across both calls, so the abandoned cart's call ran no job.
            jobs.Verify(o => o.RunRealTimeIntegrationJob(It.IsAny<string>(), It.IsAny<DataSet>(), It.IsAny<Collection<JobDefinitionStepParameter>>(), It.IsAny<string>(), It.IsAny<bool>()), Times.Once());
        }
    }
}
