/*
 * Prices a configured product with a base list price of 100 and one Color section holding Red (2,
 * selected by default) and Blue (5). Price runs the price handler's CreatePricingServiceParameters
 * step over a mocked unit of work, which builds the pricing service parameter for the product. It
 * then fills the fields the pricing service reads and runs PricingServiceGeneric inside a plugin
 * locator, returning UnitRegularPrice. The cases show that null and an empty list differ: null
 * keeps the defaults (100 + 2 = 102), while an empty list chooses nothing (100).
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Catalog.Services.Handlers.GetProductPriceCollectionHandler;
    using Jalnotec.Catalog.Services.Parameters;
    using Jalnotec.Catalog.Services.Results;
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
    using Jalnotec.Tests.Plugins;
    using Moq;
    using Xunit;

    /// <summary>
    /// A configured product's price (api/v1/products/{id}/price?configuration=...): the price
    /// handler's step hands the options chosen to the pricing service through the product's
    /// configuration data set, and the pricing service adds the chosen options' prices.
    /// </summary>
    public class ConfiguredProductPriceTests
    {
        /// <summary>
        /// BasicListPrice 100 is the figure every case starts from before option prices are added.
        /// </summary>
        private readonly Product product = new Product { Id = Guid.NewGuid(), BasicListPrice = 100m, UnitOfMeasure = "EA", IsConfigured = true };

        /// <summary>
        /// Selected marks Red as the default choice, counted only when no configuration is sent.
        /// </summary>
        private readonly ProductKitSectionOption red = new ProductKitSectionOption { Id = Guid.NewGuid(), Description = "Red", Price = 2m, Quantity = 1, Selected = true };

        /// <summary>
        /// Blue is not selected by default, so it counts only when its id is in the configuration.
        /// </summary>
        private readonly ProductKitSectionOption blue = new ProductKitSectionOption { Id = Guid.NewGuid(), Description = "Blue", Price = 5m, Quantity = 1 };

        /// <summary>
        /// One mocked unit of work serves both the handler step and the pricing service; the
        /// constructor sets up its repositories.
        /// </summary>
        private readonly Mock<IUnitOfWork> unitOfWork = new Mock<IUnitOfWork>();

        public ConfiguredProductPriceTests()
        {
            var section = new ProductKitSection { Id = Guid.NewGuid(), SectionName = "Color" };
            section.ProductKitSectionOptions.Add(this.red);
            section.ProductKitSectionOptions.Add(this.blue);
            this.product.ProductKitSections.Add(section);
            // The product repository answers Get for this product's id with the product itself.
            this.unitOfWork.Setup(o => o.GetRepository<Product>()).Returns(Mock.Of<IRepository<Product>>(o => o.Get(this.product.Id) == this.product));
            this.unitOfWork.Setup(o => o.GetRepository<Customer>()).Returns(Mock.Of<IRepository<Customer>>());
            // An empty price matrix table means no matrix rows apply to the product.
            this.unitOfWork.Setup(o => o.GetRepository<PriceMatrix>()).Returns(Mock.Of<IRepository<PriceMatrix>>(o => o.GetTableAsNoTracking() == new List<PriceMatrix>().AsQueryable()));
            var usd = new CurrencyDto { Id = Guid.NewGuid(), CurrencyCode = "USD", IsDefault = true };
            // USD is both the cached default currency and the only cached currency.
            this.unitOfWork.Setup(o => o.GetTypedRepository<ICurrencyRepository>()).Returns(Mock.Of<ICurrencyRepository>(o => o.GetCachedDefault() == usd && o.GetCachedCurrencies() == new[] { usd }));
        }

        private decimal Price(List<Guid> configuration)
        {
            // The factory always hands out the same mocked unit of work, so every consumer sees
            // the same repositories.
            var unitOfWorkFactory = Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == this.unitOfWork.Object);
            // The lazy dependencies all resolve to null, and the last argument is null; only the
            // configuration data set is built through these utilities here.
            var utilities = new ProductUtilities(unitOfWorkFactory, new Lazy<ICategoryUtilities>(() => null), new Lazy<IUserProfileUtilities>(() => null), new Lazy<IOrderLineUtilities>(() => null), new Lazy<ICurrencyFormatProvider>(() => null), new Mock<ProductRestrictionsSettings>().Object, null);
            // Unit of measure EA, quantity 1, and the chosen option ids last; the list may be
            // null, empty or filled.
            var priceParameter = new GetProductPriceParameter(this.product.Id, "EA", 1, null, configuration);
            var result = new GetProductPriceCollectionResult();
            // The step reads the already loaded product from this map, keyed by the price
            // parameter.
            result.GetProductPriceParameterProducts[priceParameter] = this.product;

            // After the step, result.PricingServiceParameters holds the parameter for the product,
            // keyed by the product's id.
            new CreatePricingServiceParameters(utilities).Execute(this.unitOfWork.Object, new GetProductPriceCollectionParameter(new[] { priceParameter }), result);

            var pricingServiceParameter = result.PricingServiceParameters[this.product.Id];
            // Currency, warehouse, pricing date, bill-to and ship-to are read by the pricing
            // service and are filled here with fixed or fresh values.
            pricingServiceParameter.CurrencyCode = "USD";
            pricingServiceParameter.Warehouse = "MAIN";
            pricingServiceParameter.PricingDate = DateTimeOffset.Now;
            pricingServiceParameter.BillToId = Guid.NewGuid();
            pricingServiceParameter.ShipToId = Guid.NewGuid();
            var pricingSettings = new Mock<PricingSettings>();
            // The currency formatter returns an empty string for any amount, so formatting plays
            // no part in the figures.
            var currencyFormat = Mock.Of<ICurrencyFormatProvider>(o => o.GetString(It.IsAny<decimal>(), It.IsAny<ICurrency>()) == string.Empty);
            // The locator supplies price rounding, a null TaxesSettings and a product utilities
            // mock to code that resolves them while Run executes.
            var locator = new PluginLocator().Add<IPriceRound>(new PriceRounding(pricingSettings.Object)).Add<TaxesSettings>(null).Add(Mock.Of<IProductUtilities>());
            return locator.Run(() => new PricingServiceGeneric(unitOfWorkFactory, currencyFormat, Mock.Of<IOrderLineUtilities>(), Mock.Of<IPricingServiceFactory>(), Mock.Of<IPerRequestCacheManager>(), new PriceMatrixUtilities(), pricingSettings.Object)
                .CalculatePrice(pricingServiceParameter).UnitRegularPrice);
        }

        [Fact]
        public void ChosenOptions_AddTheirPrices_AndWithoutAChoiceTheDefaultsCount()
        {
            // Blue only: 100 + 5 = 105; Red's default does not count once a choice is sent.
            Assert.Equal(105m, this.Price(new List<Guid> { this.blue.Id }));
            // Both chosen: 100 + 5 + 2 = 107.
            Assert.Equal(107m, this.Price(new List<Guid> { this.blue.Id, this.red.Id }));
            Assert.Equal(100m, this.Price(new List<Guid>()));
            // Null configuration keeps the default selection, Red: 100 + 2 = 102.
            Assert.Equal(102m, this.Price(null));
        }
    }
}
