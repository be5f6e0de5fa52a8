namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.EntityUtilities;
    using Jalnotec.Plugins.Tax;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart's tax through the "Standard" calculator and the order utilities it asks for the
    /// taxable totals and the rates; the lines' prices and the promotions are stood in.
    /// </summary>
    public class TaxTests
    {
        private readonly OrderLine taxedLine = new OrderLine { Id = Guid.NewGuid() };
        private readonly OrderLine locallyTaxedLine = new OrderLine { Id = Guid.NewGuid() };

        private CustomerOrder Calculate(TaxCalculationType type, decimal taxAmount = 0)
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<LocalTaxRate>()).Returns(Mock.Of<IRepository<LocalTaxRate>>(o => o.GetTable() == new[]
            {
                new LocalTaxRate { PostalCode = "62701", TaxCode = "SPRINGFIELD", TaxRate = 2 },
                new LocalTaxRate { PostalCode = "10001", TaxCode = "NYC", TaxRate = 9 }
            }.AsQueryable()));
            var unitOfWorkFactory = Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork.Object);
            var lines = new Mock<IOrderLineUtilities>();
            lines.Setup(o => o.GetTotalNetPrice(this.taxedLine)).Returns(100m);
            lines.Setup(o => o.GetTotalNetPrice(this.locallyTaxedLine)).Returns(50m);
            lines.Setup(o => o.GetIsLocalTaxable(It.IsAny<OrderLine>())).Returns(true);
            lines.Setup(o => o.GetIsStateTaxable(this.taxedLine)).Returns(true);
            var settings = new Mock<TaxesSettings>();
            settings.Setup(o => o.TaxCalculation).Returns(type);
            settings.Setup(o => o.TaxAmount).Returns(taxAmount);
            settings.Setup(o => o.TaxFreeTaxCode).Returns("EXEMPT");
            var utilities = new CustomerOrderUtilities(unitOfWorkFactory, new Lazy<IOrderLineUtilities>(() => lines.Object), null, new Lazy<IPromotionAmountProvider>(() => new Mock<IPromotionAmountProvider>().Object), new Lazy<ICartPipeline>(() => null), new Lazy<IAdminContext>(() => null), settings.Object);

            var order = new CustomerOrder
            {
                Website = new Website(),
                STPostalCode = "62701",
                ShipTo = new Customer { State = new State { TaxCode = "IL", TaxRate = 5, TaxFreight = true } },
                ShippingCharges = 8,
                HandlingCharges = 2
            };
            order.OrderLines.Add(this.taxedLine);
            order.OrderLines.Add(this.locallyTaxedLine);
            new TaxCalculatorStandard(unitOfWorkFactory, utilities, lines.Object, settings.Object).CalculateTax(null, order);
            return order;
        }

        [Fact]
        public void CalculatedTax_TakesTheShipToPostalCodesLocalRate_AndTheStatesRateWithItsFreight()
        {
            var order = this.Calculate(TaxCalculationType.Calculate);

            Assert.True(order.TaxCalculated);
            Assert.Equal(3.00m, order.LocalTax);
            Assert.Equal(5.50m, order.StateTax);
            Assert.Equal("SPRINGFIELD", order.TaxCode1);
        }

        [Fact]
        public void PercentTax_IsTheSettingsPercentOfTheLinesTaxedEverywhere_AsLocalTax()
        {
            var order = this.Calculate(TaxCalculationType.Percent, 7.5m);

            Assert.Equal(7.50m, order.LocalTax);
            Assert.Equal(0m, order.StateTax);
        }
    }
}
