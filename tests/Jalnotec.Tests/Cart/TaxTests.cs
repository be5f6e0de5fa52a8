/*
 * Checks the Standard and DualRate tax calculators against one fixed order that Calculate builds.
 * A mocked unit of work serves two local tax rates, mocked line utilities serve each line's net
 * price and taxability, and mocked settings choose the calculation type and percent.
 * CustomerOrderUtilities and PromotionAmountProvider are real and reach each other through Lazy
 * wrappers, so a percent-off set by a test reaches the taxable base. Each test reads the taxes the
 * calculator wrote back onto the order.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.EntityUtilities;
    using Jalnotec.Plugins.Tax;
    using Jalnotec.Plugins.Utilities;
    using Moq;
    using Xunit;

    /// <summary>
    /// The cart's tax through the "Standard" and "DualRate" calculators and the order utilities they
    /// ask for the taxable totals and the rates; the lines' prices and the promotions are stood in.
    /// </summary>
    public class TaxTests
    {
        /// <summary>
        /// This line has a net price of 100 (from the mock below) and is both locally and state
        /// taxable. Its 2 units multiply the per-unit fee in the dual-rate test.
        /// </summary>
        private readonly OrderLine taxedLine = new OrderLine { Id = Guid.NewGuid(), Product = new Product(), QtyOrdered = 2 };
        /// <summary>
        /// This line has a net price of 50 and is taxable only locally, because GetIsStateTaxable
        /// is not set up for it and Moq answers false.
        /// </summary>
        private readonly OrderLine locallyTaxedLine = new OrderLine { Id = Guid.NewGuid(), Product = new Product() };

        /// <summary>
        /// The mocked promotion service reads this when Calculate builds it, so a test must set it
        /// before calling Calculate. Left at 0, it means no discount.
        /// </summary>
        private decimal percentOffOrder;

        /// <summary>
        /// taxAmount is the settings' percent used by the Percent type, and dualRate picks
        /// TaxCalculatorDualRate over TaxCalculatorStandard. The order is returned after the
        /// calculator has written to it.
        /// </summary>
        private CustomerOrder Calculate(TaxCalculationType type, decimal taxAmount = 0, bool dualRate = false)
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            // The order's ship-to postal code 62701 matches SPRINGFIELD at rate 2; the NYC row is
            // there to be passed over.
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
            var results = Mock.Of<IPromotionResultServiceFactory>(o => o.GetPromotionResultService(It.IsAny<PromotionResult>()) == Mock.Of<IPromotionResultService>(s => s.PercentOffOrder(It.IsAny<CustomerOrder>()) == this.percentOffOrder));
            // The provider and the utilities each need the other, so utilities starts as null. The
            // Lazy closures read the variable only later, after it is assigned below.
            CustomerOrderUtilities utilities = null;
            var amounts = new PromotionAmountProvider(results, Mock.Of<CheckoutSettings>(), new Lazy<ICustomerOrderUtilities>(() => utilities), new Lazy<IOrderLineUtilities>(() => lines.Object));
            utilities = new CustomerOrderUtilities(unitOfWorkFactory, new Lazy<IOrderLineUtilities>(() => lines.Object), null, new Lazy<IPromotionAmountProvider>(() => amounts), new Lazy<ICartPipeline>(() => null), new Lazy<IAdminContext>(() => null), settings.Object);

            // The Illinois ship-to has two state rates, 5 and 1, and taxes freight. Shipping 8
            // plus handling 2 give the 10 of freight in the state base.
            var order = new CustomerOrder
            {
                Website = new Website(),
                STPostalCode = "62701",
                ShipTo = new Customer { State = new State { Abbreviation = "IL", TaxCode = "IL", TaxRate = 5, TaxCode2 = "ILX", TaxRate2 = 1, TaxFreight = true } },
                ShippingCharges = 8,
                HandlingCharges = 2
            };
            order.OrderLines.Add(this.taxedLine);
            order.OrderLines.Add(this.locallyTaxedLine);
            // The attached promotion is what the mocked result service answers PercentOffOrder
            // for.
            order.CustomerOrderPromotions.Add(new CustomerOrderPromotion { CustomerOrder = order, PromotionResult = new PromotionResult() });
            if (dualRate)
            {
                new TaxCalculatorDualRate(unitOfWorkFactory, utilities, lines.Object, settings.Object).CalculateTax(null, order);
            }
            else
            {
                new TaxCalculatorStandard(unitOfWorkFactory, utilities, lines.Object, settings.Object).CalculateTax(null, order);
            }


            return order;
        }

        [Fact]
        public void CalculatedTax_TakesTheShipToPostalCodesLocalRate_AndTheStatesRateWithItsFreight()
        {
            // Local tax is 2% of both lines' 150, or 3.00. State tax is 5% of the taxed line's 100
            // plus 10 freight, or 5.50. The second state rate of 1 does not show in StateTax here.
            var order = this.Calculate(TaxCalculationType.Calculate);

            Assert.True(order.TaxCalculated);
            Assert.Equal(3.00m, order.LocalTax);
            Assert.Equal(5.50m, order.StateTax);
            Assert.Equal("SPRINGFIELD", order.TaxCode1);
        }

        [Fact]
        public void PercentTax_IsTheSettingsPercentOfTheLinesTaxedEverywhere_AsLocalTax()
        {
            // This is 7.5% of the 100 from the line taxed both ways; the local-only line's 50 is
            // left out, and none of it lands in StateTax.
            var order = this.Calculate(TaxCalculationType.Percent, 7.5m);

            Assert.Equal(7.50m, order.LocalTax);
            Assert.Equal(0m, order.StateTax);
        }

        [Fact]
        public void PercentOffOrder_IsTakenFromTheLinesTaxedEverywhere_AsIsThePercentTax()
        {
            this.percentOffOrder = 10;

            // 7.5% of (100 less 10% of it).
            Assert.Equal(6.75m, this.Calculate(TaxCalculationType.Percent, 7.5m).LocalTax);
        }

        [Fact]
        public void DualRate_AddsTheEnvironmentalFee_ThenARowForEachOfTheStatesRates_OnTheFee()
        {
            // 1.50 a unit for Illinois on the taxed line's product, 2 units.
            this.taxedLine.Product.CustomProperties.Add(new CustomProperty { Name = "ehf_il", Value = "1.50" });

            // The fee is read from the product's ehf_il property to match the IL ship-to.
            var order = this.Calculate(TaxCalculationType.Calculate, dualRate: true);

            // State base: 100 + 10 freight + 3.00 fee = 113.
            Assert.Equal(new[] { "EHF 3.00", "IL 5.65", "ILX 1.13" }, order.CustomerOrderTaxes.OrderBy(o => o.SortOrder).Select(o => $"{o.TaxCode} {o.TaxAmount:0.00}"));
            // This is the sum of the three rows, 3.00 + 5.65 + 1.13. LocalTax stays at the 3.00 of
            // the standard case, so the fee is not in the local base.
            Assert.Equal(9.78m, order.StateTax);
            Assert.Equal(3.00m, order.LocalTax);
            Assert.Equal("SPRINGFIELD", order.TaxCode1);
        }
    }
}
