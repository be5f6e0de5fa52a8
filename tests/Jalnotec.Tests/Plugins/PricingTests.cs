/*
 * Checks the generic pricing service's list and regular prices, price breaks, units of measure,
 * rounding and currency conversion against price matrix rows held in memory. A test adds rows
 * through Matrix, and Price then builds a fresh service over a mocked unit of work. That unit of
 * work returns this instance's product, customer, matrices and currencies, and Price runs
 * CalculatePrice inside a PluginLocator scope. xUnit creates a new instance for each test, so rows
 * and changes to the product or customer never carry into another test. The final theory calls
 * PriceRounding directly to pin down each rounding flag under both settings.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Interfaces.Plugins.Pricing;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.EntityUtilities;
    using Jalnotec.Plugins.Pricing;
    using Moq;
    using Xunit;

    /// <summary>
    /// The price matrix pricing service ("Generic", the Pricing setting's default): list, customer
    /// and contract prices, price breaks, units of measure, rounding and a second currency.
    /// </summary>
    public class PricingTests
    {
        /// <summary>
        /// The product lists at 100 each, and the CS unit added in the constructor holds 12 of
        /// them, so a case lists at 1200.
        /// </summary>
        private readonly Product product = new Product { Id = Guid.NewGuid(), BasicListPrice = 100m, UnitOfMeasure = "EA", PriceCode = "PC1" };

        /// <summary>
        /// An empty price code leaves room for the parent customer's code, which one test relies
        /// on.
        /// </summary>
        private readonly Customer customer = new Customer { Id = Guid.NewGuid(), CustomerNumber = "C1", PriceCode = string.Empty };

        /// <summary>
        /// Price exposes this list through the PriceMatrix repository on every call, so every row a
        /// test adds, and any later change to a row, shows up in the next price.
        /// </summary>
        private readonly List<PriceMatrix> matrices = new List<PriceMatrix>();

        private readonly CurrencyDto usd = new CurrencyDto { Id = Guid.NewGuid(), CurrencyCode = "USD", IsDefault = true };

        private readonly CurrencyDto eur = new CurrencyDto { Id = Guid.NewGuid(), CurrencyCode = "EUR" };

        private readonly Mock<PricingSettings> pricingSettings = new Mock<PricingSettings>();

        public PricingTests()
        {
            this.product.ProductUnitOfMeasures.Add(new ProductUnitOfMeasure { UnitOfMeasure = "CS", QtyPerBaseUnitOfMeasure = 12 });
            // EUR has two rates: 2 took effect yesterday and 5 takes effect in ten days. A price
            // computed today must therefore convert at 2, which the currency test checks.
            this.eur.CurrencyRates.Add(new CurrencyRateDto { Id = Guid.NewGuid(), ConversionRate = 2m, EffectiveDate = DateTimeOffset.Now.AddDays(-1) });
            this.eur.CurrencyRates.Add(new CurrencyRateDto { Id = Guid.NewGuid(), ConversionRate = 5m, EffectiveDate = DateTimeOffset.Now.AddDays(10) });
            // Every test uses the updated rounding logic unless the rounding theory overrides it.
            this.pricingSettings.SetupGet(o => o.UseUpdatedRoundingLogic).Returns(true);
        }

        /// <summary>
        /// Each bracket fills one numbered group of properties on the matrix: BreakQty, PriceBasis,
        /// AdjustmentType and Amount. The first bracket goes to the 01 properties, the second to
        /// the 02 properties, and so on. The row becomes active yesterday, so it applies to any
        /// price computed today.
        /// </summary>
        private PriceMatrix Matrix(string recordType, string customerKey, string productKey, params (decimal BreakQty, string Basis, string Adjustment, decimal Amount)[] brackets)
        {
            var matrix = new PriceMatrix { Id = Guid.NewGuid(), RecordType = recordType, CustomerKeyPart = customerKey, ProductKeyPart = productKey, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            for (var i = 0; i < brackets.Length; i++)
            {
                // The two-digit suffix matches property names such as BreakQty01. If a test passes
                // more brackets than the entity has numbered properties, GetProperty returns null
                // and the SetValue call throws.
                var suffix = (i + 1).ToString("00");
                typeof(PriceMatrix).GetProperty("BreakQty" + suffix).SetValue(matrix, brackets[i].BreakQty);
                typeof(PriceMatrix).GetProperty("PriceBasis" + suffix).SetValue(matrix, brackets[i].Basis);
                typeof(PriceMatrix).GetProperty("AdjustmentType" + suffix).SetValue(matrix, brackets[i].Adjustment);
                typeof(PriceMatrix).GetProperty("Amount" + suffix).SetValue(matrix, brackets[i].Amount);
            }

            this.matrices.Add(matrix);
            return matrix;
        }

        private PricingServiceResult Price(decimal qty, string unitOfMeasure = "EA", string currencyCode = "USD", bool withCustomer = false)
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            // LINQ-to-Moq ties each repository's Get to one Id, so the product and customer come
            // back only for their own Ids.
            unitOfWork.Setup(o => o.GetRepository<Product>()).Returns(Mock.Of<IRepository<Product>>(o => o.Get(this.product.Id) == this.product));
            // Without withCustomer, the bill-to and ship-to Ids are new Guids, and the repository
            // answers those with null. In that case only rows that do not name this customer can
            // apply.
            unitOfWork.Setup(o => o.GetRepository<Customer>()).Returns(Mock.Of<IRepository<Customer>>(o => o.Get(this.customer.Id) == this.customer));
            unitOfWork.Setup(o => o.GetRepository<PriceMatrix>()).Returns(Mock.Of<IRepository<PriceMatrix>>(o => o.GetTableAsNoTracking() == this.matrices.AsQueryable()));
            unitOfWork.Setup(o => o.GetTypedRepository<ICurrencyRepository>())
                .Returns(Mock.Of<ICurrencyRepository>(o => o.GetCachedDefault() == this.usd && o.GetCachedCurrencies() == new[] { this.usd, this.eur }));
            var unitOfWorkFactory = Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork.Object);
            var currencyFormat = new Mock<ICurrencyFormatProvider>();
            // A display string is the currency code followed by the amount, so 90 in USD displays
            // starting with USD90.
            currencyFormat.Setup(o => o.GetString(It.IsAny<decimal>(), It.IsAny<ICurrency>())).Returns((decimal amount, ICurrency currency) => currency.CurrencyCode + amount);

            // These registrations are in place only while the delegate passed to Run executes.
            // That is why the service is both built and called inside Run.
            var locator = new PluginLocator()
                .Add<IPriceRound>(new PriceRounding(this.pricingSettings.Object))
                .Add<TaxesSettings>(null)
                .Add(Mock.Of<IProductUtilities>());
            return locator.Run(
                () =>
                {
                    var service = new PricingServiceGeneric(unitOfWorkFactory, currencyFormat.Object, Mock.Of<IOrderLineUtilities>(), Mock.Of<IPricingServiceFactory>(), Mock.Of<IPerRequestCacheManager>(), new PriceMatrixUtilities(), this.pricingSettings.Object);
                    return service.CalculatePrice(
                        new PricingServiceParameter(this.product.Id)
                        {
                            QtyOrdered = qty,
                            UnitOfMeasure = unitOfMeasure,
                            CurrencyCode = currencyCode,
                            Warehouse = "MAIN",
                            PricingDate = DateTimeOffset.Now,
                            BillToId = withCustomer ? this.customer.Id : Guid.NewGuid(),
                            ShipToId = withCustomer ? this.customer.Id : Guid.NewGuid()
                        });
                });
        }

        [Fact]
        public void ProductMatrix_GivesTheListPriceAndItsBreaks_ByQuantity()
        {
            // Against the 100 list price, the first bracket's -10 gives 90, and the break at 10
            // with -20 gives 80.
            this.Matrix(PriceMatrix.RecordTypeName.Product, string.Empty, this.product.Id.ToString(), (1, "L", "P", -10m), (10, "L", "P", -20m));

            var one = this.Price(1);
            Assert.Equal(90m, one.UnitListPrice);
            Assert.Equal(90m, one.UnitRegularPrice);
            // Every break level comes back whatever quantity was ordered, so an order of 1 still
            // reports the 80 price that applies from 10 upward.
            Assert.Equal(new[] { 1m, 10m }, one.UnitListBreakPrices.Select(o => o.BreakQty));
            Assert.Equal(new[] { 90m, 80m }, one.UnitRegularBreakPrices.Select(o => o.Price));
            Assert.StartsWith("USD90", one.UnitRegularPriceDisplay);
            Assert.False(one.IsOnSale);

            var twelve = this.Price(12);
            // A quantity of 12 crosses the break at 10, so each unit costs 80 and the extended
            // price is 12 × 80 = 960.
            Assert.Equal(80m, twelve.UnitRegularPrice);
            Assert.Equal(960m, twelve.ExtendedUnitRegularPrice);
        }

        [Fact]
        public void CustomerContractPrice_WinsForTheRegularPrice_NotTheListPrice()
        {
            this.Matrix(PriceMatrix.RecordTypeName.Product, string.Empty, this.product.Id.ToString(), (1, "L", "P", -10m));
            // This customer-product row yields 70 and wins over the customer-wide row. That row's
            // -50 would give the lower price of 50, so the choice depends on the kind of row, not
            // on the cheaper result.
            this.Matrix(PriceMatrix.RecordTypeName.CustomerProduct, this.customer.Id.ToString(), this.product.Id.ToString(), (1, "O", "A", 70m));
            this.Matrix(PriceMatrix.RecordTypeName.Customer, this.customer.Id.ToString(), string.Empty, (1, "L", "P", -50m));

            var withCustomer = this.Price(1, withCustomer: true);
            // The list price still comes only from the product row, so 100 less 10 gives 90.
            Assert.Equal(90m, withCustomer.UnitListPrice);
            Assert.Equal(70m, withCustomer.UnitRegularPrice);

            // Another customer gets the product price.
            Assert.Equal(90m, this.Price(1).UnitRegularPrice);
        }

        [Fact]
        public void CustomerPriceCodeOfTheParent_AppliesWhenTheCustomerHasNone()
        {
            // The customer's own code is empty, so the parent's GOLD code selects the -25 row and
            // 100 becomes 75.
            this.customer.Parent = new Customer { Id = Guid.NewGuid(), PriceCode = "GOLD" };
            this.Matrix(PriceMatrix.RecordTypeName.CustomerPriceCode, "GOLD", string.Empty, (1, "L", "P", -25m));

            Assert.Equal(75m, this.Price(1, withCustomer: true).UnitRegularPrice);

            // Once the customer has a code of its own, the parent's code is ignored. No row
            // matches SILVER, so the price falls back to the 100 list price.
            this.customer.PriceCode = "SILVER";
            Assert.Equal(100m, this.Price(1, withCustomer: true).UnitRegularPrice);
        }

        [Fact]
        public void SaleMatrix_IsTheRegularPriceOnSale_AndAnotherUnitScalesTheBasePrice()
        {
            // A sale row sets IsOnSale and lowers the regular price, while the list price stays at
            // 100.
            this.Matrix(PriceMatrix.RecordTypeName.ProductSale, string.Empty, this.product.Id.ToString(), (1, "L", "P", -30m));

            var each = this.Price(1);
            Assert.True(each.IsOnSale);
            Assert.Equal(100m, each.UnitListPrice);
            Assert.Equal(70m, each.UnitRegularPrice);

            // The CS unit holds 12, so the base price scales to 1200 and the same row gives 840.
            // That is 30 percent off the scaled price, where a flat 30 off would have given 1170.
            var @case = this.Price(1, "CS");
            Assert.Equal(1200m, @case.UnitListPrice);
            Assert.Equal(840m, @case.UnitRegularPrice);
        }

        [Fact]
        public void MatrixCalculationFlags_RoundThePrice()
        {
            // The -10.5 adjustment on the 100 list price gives 89.5 before any rounding.
            var matrix = this.Matrix(PriceMatrix.RecordTypeName.Product, string.Empty, this.product.Id.ToString(), (1, "L", "P", -10.5m));

            // With U|0 the 89.5 rounds up to 90, with D|0 it rounds down to 89, and with empty
            // flags it stays at 89.5.
            matrix.CalculationFlags = "U|0";
            Assert.Equal(90m, this.Price(1).UnitRegularPrice);
            matrix.CalculationFlags = "D|0";
            Assert.Equal(89m, this.Price(1).UnitRegularPrice);
            matrix.CalculationFlags = string.Empty;
            Assert.Equal(89.5m, this.Price(1).UnitRegularPrice);
        }

        [Fact]
        public void SecondCurrency_ConvertsAtTheRateInEffect_AndAnUnknownOneFails()
        {
            // A basic sale price that started yesterday puts the product on sale with no matrix
            // row at all: 80 against a list price of 100.
            this.product.BasicSalePrice = 80m;
            this.product.BasicSaleStartDate = DateTimeOffset.Now.AddDays(-1);

            var euro = this.Price(1, currencyCode: "EUR");
            // The USD figures of 100 and 80 convert at yesterday's rate of 2 into 200 and 160. The
            // rate of 5, which is dated ten days ahead, is not used.
            Assert.Equal(200m, euro.UnitListPrice);
            Assert.Equal(160m, euro.UnitRegularPrice);
            Assert.True(euro.IsOnSale);
            Assert.Equal(2m, euro.CurrencyRate);

            // Assert.Throws matches the exact type, so the service must throw a plain Exception
            // for a currency it does not know, not a subclass.
            Assert.Throws<Exception>(() => this.Price(1, currencyCode: "GBP"));
        }

        [Theory]
        [InlineData(true, "U|2", 2.341, 2.35)]
        [InlineData(true, "D|1", 2.39, 2.3)]
        [InlineData(true, "N|1", 2.35, 2.4)]
        [InlineData(false, "U|1", 12341, 12400)]
        [InlineData(false, "N|1", 12345, 12300)]
        [InlineData(false, "D", 12999, 12000)]
        [InlineData(false, "", 2.341, 2.341)]
        public void PriceRounding_FollowsTheFlagsAndTheRoundingLogicSetting(bool updatedLogic, string flags, double number, double expected)
        {
            // This overrides the constructor's true value for the current row only.
            this.pricingSettings.SetupGet(o => o.UseUpdatedRoundingLogic).Returns(updatedLogic);

            // Traced results under the updated logic: U|2 takes 2.341 to 2.35, D|1 takes 2.39 to
            // 2.3, and N|1 takes 2.35 to 2.4. Under the older logic: U|1 takes 12341 to 12400, N|1
            // takes 12345 to 12300, and D takes 12999 to 12000. Empty flags return the number
            // unchanged.
            Assert.Equal((decimal)expected, new PriceRounding(this.pricingSettings.Object).Round((decimal)number, flags));
        }
    }
}
