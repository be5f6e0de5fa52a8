/*
 * Runs the promotion engine end to end over promotions and orders held in memory, and checks which
 * discounts land on which order lines. Promotion builds a live promotion for one website with a
 * single rule clause that requires the customer type Dealer. Order builds an order with one bolt
 * line of 2 at 20, so each test varies only the customer type, the codes and the result types.
 * Apply wires the mocks and a locator that builds one result service per result type name, then
 * runs ApplyPromotions inside a PluginLocator scope and returns the same order, changed. A few
 * tests also call a single result service directly to check the amount it reports.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Content;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Pipelines.Inventory;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Parameters;
    using Jalnotec.Core.Plugins.Pipelines.Pricing.Results;
    using Jalnotec.Core.Plugins.Pricing;
    using Jalnotec.Core.Plugins.PromotionEngine;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.PromotionEngines;
    using Jalnotec.Plugins.PromotionEngines.PromotionResultServices;
    using Jalnotec.Plugins.RulesEngines;
    using Jalnotec.Plugins.RulesEngines.CriteriaTypes;
    using Moq;
    using Xunit;

    /// <summary>
    /// The promotion engine applies the results of the promotions whose rules hold (and whose code,
    /// if any, was entered), each result type giving its own discount, and none otherwise.
    /// </summary>
    public class PromotionTests
    {
        /// <summary>
        /// Every promotion is attached to this website, and the site context reports the same Id,
        /// so the promotions are eligible on the current site.
        /// </summary>
        private readonly Guid websiteId = Guid.NewGuid();

        /// <summary>
        /// Apply reads this list afresh on each call, so promotions added by a test, and later
        /// changes such as IsLive, show up in the next Apply.
        /// </summary>
        private readonly List<Promotion> promotions = new List<Promotion>();

        /// <summary>
        /// The bolt has its own brand, product line, vendor and price code, so each group result
        /// can target it, while the nut in the group theory matches none of them.
        /// </summary>
        private readonly Product bolt = new Product { Id = Guid.NewGuid(), Name = "bolt", BrandId = Guid.NewGuid(), ProductLineId = Guid.NewGuid(), VendorId = Guid.NewGuid(), PriceCode = "HW" };

        private readonly Guid category = Guid.NewGuid();

        /// <summary>
        /// One mock serves every Apply call, and each Apply repeats its setups; in Moq the latest
        /// setup for the same call wins.
        /// </summary>
        private readonly Mock<IUnitOfWork> unitOfWork = new Mock<IUnitOfWork>();

        /// <summary>
        /// AddFreeProduct's product utilities report this list as the restricted product Ids, so
        /// adding an Id here stops that product from being given away.
        /// </summary>
        private readonly List<Guid> restricted = new List<Guid>();

        /// <summary>
        /// The content mode provider is built inside Apply, so a test must set this field before it
        /// calls Apply.
        /// </summary>
        private ContentMode contentMode = ContentMode.Viewing;

        private Promotion Promotion(string code, params PromotionResult[] results)
        {
            // The promotion is live and active since yesterday, so only the rule clause and the
            // code decide whether it applies. The tests that pass an empty code expect it to apply
            // with no code entered.
            var promotion = new Promotion { Id = Guid.NewGuid(), PromoCode = code, IsLive = true, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            promotion.Websites.Add(new Website { Id = this.websiteId });
            // The promotion holds for dealers only.
            promotion.RuleManager = new RuleManager { Id = Guid.NewGuid(), Name = "Promotion" };
            promotion.RuleManager.RuleClauses.Add(
                new RuleClause { CriteriaType = "Object", CriteriaObject = "Customer", CriteriaProperty = "CustomerType", ComparisonOperator = "EqualTo", SimpleValue = "Dealer" });
            foreach (var result in results)
            {
                // Each result gets its own Id and its promotion's Id, because Apply's result
                // repository finds results by Id.
                result.Id = Guid.NewGuid();
                result.PromotionId = promotion.Id;
                promotion.PromotionResults.Add(result);
            }

            this.promotions.Add(promotion);
            return promotion;
        }

        private CustomerOrder Order(string customerType, params string[] codes)
        {
            // Only the customer type varies between orders, and the Dealer rule clause compares
            // exactly that value.
            var order = new CustomerOrder { Id = Guid.NewGuid(), Customer = new Customer { Id = Guid.NewGuid(), CustomerType = customerType } };
            // The line's 20 matches the price from the mocked pricing pipeline, so a result that
            // leaves the line alone keeps it at 20.
            order.OrderLines.Add(new OrderLine { Id = Guid.NewGuid(), Product = this.bolt, ProductId = this.bolt.Id, QtyOrdered = 2, UnitNetPrice = 20 });
            foreach (var code in codes)
            {
                // Codes are stored exactly as given. One test passes " save " for a promotion
                // coded SAVE and expects it to apply, so matching ignores case and the surrounding
                // spaces.
                order.OrderPromotionCodes.Add(new OrderPromotionCode { Code = code });
            }

            return order;
        }

        private CustomerOrder Apply(CustomerOrder order)
        {
            // This snapshot holds every result in the current promotions. The repository's Get
            // searches it, and First throws if an Id is not found.
            var results = this.promotions.SelectMany(o => o.PromotionResults).ToList();
            this.unitOfWork.Setup(o => o.GetTypedRepository<IPromotionRepository>()).Returns(Mock.Of<IPromotionRepository>(o => o.GetPromotions() == this.promotions.AsQueryable()));
            var resultRepository = new Mock<IRepository<PromotionResult>>();
            resultRepository.Setup(o => o.Get(It.IsAny<Guid>())).Returns((Guid id) => results.First(o => o.Id == id));
            this.unitOfWork.Setup(o => o.GetRepository<PromotionResult>()).Returns(resultRepository.Object);
            this.unitOfWork.Setup(o => o.GetRepository<Promotion>()).Returns(Mock.Of<IRepository<Promotion>>());
            this.unitOfWork.Setup(o => o.GetRepository<CustomerOrderPromotion>()).Returns(Mock.Of<IRepository<CustomerOrderPromotion>>());
            // The bolt is in the category.
            this.unitOfWork.Setup(o => o.GetTypedRepository<IProductRepository>()).Returns(Mock.Of<IProductRepository>(o => o.IsInCategory(this.bolt, this.category) == true));
            var unitOfWorkFactory = Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == this.unitOfWork.Object);

            // The pricing pipeline prices each line at 20.
            var pricingPipeline = new Mock<IPricingPipeline>();
            // Every requested key gets 20 as both its regular and its list price, so each discount
            // in these tests starts from 20.
            pricingPipeline.Setup(o => o.GetProductPricing(It.IsAny<GetProductPricingParameter>())).Returns(
                (GetProductPricingParameter parameter) => new GetProductPricingResult
                {
                    ProductPriceDtos = parameter.PricingServiceParameters.ToDictionary(o => o.Key, o => new ProductPriceDto { UnitRegularPrice = 20, UnitListPrice = 20 })
                });
            var amounts = Mock.Of<IPromotionAmountProvider>();
            var siteContext = Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto { Id = this.websiteId });
            var siteContextService = Mock.Of<ISiteContextService>(o => o.GetSiteContext() == siteContext);

            var services = new Mock<IDependencyLocator>();
            // The Returns overload that takes a factory runs on every lookup, so each resolution
            // builds a new service over the same pricing pipeline and amount provider.
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProduct")).Returns(() => new DiscountProduct(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("PercentOffOrder")).Returns(() => new DiscountPercentOffOrder(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProductsInBrand")).Returns(() => new DiscountProductsInBrand(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProductsInCategory")).Returns(() => new DiscountProductsInCategory(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProductsInProductLine")).Returns(() => new DiscountProductsInProductLine(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProductsOfVendor")).Returns(() => new DiscountProductsOfVendor(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("DiscountProductsWithPriceCode")).Returns(() => new DiscountProductsWithPriceCode(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("SetProductPrice")).Returns(() => new SetProductPrice(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("AmountOffShipping")).Returns(() => new DiscountAmountOffShipping(pricingPipeline.Object, amounts));
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("PercentOffShipping")).Returns(() => new DiscountPercentOffShipping(pricingPipeline.Object, amounts));
            // The cart pipeline adds the free product's line to the cart.
            var cartPipeline = new Mock<ICartPipeline>();
            // The mock adds the given line to the given cart and reports an empty result, so the
            // free line ends up among the order's own lines.
            cartPipeline.Setup(o => o.AddCartLine(It.IsAny<AddCartLineParameter>())).Returns((AddCartLineParameter parameter) =>
            {
                parameter.Cart.OrderLines.Add(parameter.CartLine);
                return new AddCartLineResult();
            });
            services.Setup(o => o.GetInstance<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>("AddFreeProduct")).Returns(
                () => new AddFreeProduct(cartPipeline.Object, Mock.Of<IOrderLineUtilities>(), amounts, pricingPipeline.Object, Mock.Of<InventorySettings>(), new Lazy<IInventoryPipeline>(Mock.Of<IInventoryPipeline>),
                    Mock.Of<IProductUtilities>(o => o.GetRestrictedProductIds(It.IsAny<List<Product>>(), It.IsAny<Customer>(), It.IsAny<Customer>(), It.IsAny<UserProfileDto>()) == this.restricted)));
            var checkout = new Mock<CheckoutSettings>();
            checkout.SetupGet(o => o.AllowMultiplePromotions).Returns(true);

            // Code that runs inside Run resolves the tax settings, the unit of work factory, the
            // product utilities and the site context service from these registrations.
            var locator = new PluginLocator()
                .Add<TaxesSettings>(Mock.Of<TaxesSettings>())
                .Add(unitOfWorkFactory)
                .Add(Mock.Of<IProductUtilities>())
                .Add(Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == siteContextService));
            return locator.Run(
                () =>
                {
                    // The factory provides only the Object criteria type, which is the one type
                    // the Dealer clause uses.
                    var rules = new RulesEngine(Mock.Of<ICriteriaTypeFactory>(o => o.GetCriteriaType("Object") == new CriteriaTypeObject(Mock.Of<IEnumModelProvider>())), new Mock<IPerRequestCacheManager>().Object);
                    var engine = new PromotionEngine(
                        unitOfWorkFactory,
                        rules,
                        new PromotionResultServiceFactory(services.Object, unitOfWorkFactory),
                        Mock.Of<IContentModeProvider>(o => o.CurrentContentMode == this.contentMode),
                        checkout.Object,
                        Mock.Of<IProductUtilities>());
                    // The order passed in is changed in place, and that same instance is returned.
                    engine.ApplyPromotions(order);
                    return order;
                });
        }

        [Fact]
        public void ProductDiscount_LowersTheLinesPrice_WhenTheRulesHold()
        {
            this.Promotion(string.Empty, new PromotionResult { PromotionResultType = "DiscountProduct", Product = this.bolt, Amount = 10, IsPercent = true });

            var dealer = this.Apply(this.Order("Dealer"));
            // Ten percent off 20 gives 18, and the line of 2 totals 36; exactly one applied
            // promotion is recorded.
            Assert.Equal(18m, dealer.OrderLines.Single().UnitNetPrice);
            Assert.Equal(36m, dealer.OrderLines.Single().TotalNetPrice);
            Assert.Single(dealer.CustomerOrderPromotions);
            Assert.False(dealer.RecalculatePromotions);

            // A Retail customer fails the Dealer clause, so the line keeps its 20 and no promotion
            // is recorded.
            var retail = this.Apply(this.Order("Retail"));
            Assert.Equal(20m, retail.OrderLines.Single().UnitNetPrice);
            Assert.Empty(retail.CustomerOrderPromotions);
        }

        [Fact]
        public void PromotionNotLive_IsNotApplied_OnTheLiveSite()
        {
            // The promotion is marked not live, and the next line switches to the Live content
            // mode. Together they keep it off the order even though the dealer rule holds.
            this.Promotion(string.Empty, new PromotionResult { PromotionResultType = "DiscountProduct", Product = this.bolt, Amount = 10, IsPercent = true }).IsLive = false;
            this.contentMode = ContentMode.Live;

            var dealer = this.Apply(this.Order("Dealer"));
            Assert.Equal(20m, dealer.OrderLines.Single().UnitNetPrice);
            Assert.Empty(dealer.CustomerOrderPromotions);
        }

        [Fact]
        public void AmountOffAProduct_AndPercentOffTheOrder_ApplyOnlyWithTheirCode()
        {
            // One code carries two results: 15 percent off the whole order, and a flat 25 off the
            // bolt.
            this.Promotion("SAVE", new PromotionResult { PromotionResultType = "PercentOffOrder", Amount = 15 }, new PromotionResult { PromotionResultType = "DiscountProduct", Product = this.bolt, Amount = 25, IsPercent = false });

            var withoutCode = this.Apply(this.Order("Dealer"));
            Assert.Empty(withoutCode.CustomerOrderPromotions);

            // The entered code differs in case and has spaces around it, yet both results apply.
            var withCode = this.Apply(this.Order("Dealer", " save "));
            // An amount larger than the price leaves the line at zero; the order result is one
            // record with no line.
            Assert.Equal(0m, withCode.OrderLines.Single().UnitNetPrice);
            // There is one record per result: the product discount tied to the bolt line, and the
            // order discount tied to no line.
            Assert.Equal(2, withCode.CustomerOrderPromotions.Count);
            Assert.Single(withCode.CustomerOrderPromotions, o => o.OrderLineId == null && o.PromotionResult.PromotionResultType == "PercentOffOrder");
        }

        [Fact]
        public void FreeProduct_AddsItsLineAtNoCharge_WhenTheRulesHold()
        {
            var washer = new Product { Id = Guid.NewGuid(), Name = "washer", BasicListPrice = 4 };
            // Amount sets the free quantity, so the dealer receives 3 washers; their list price of
            // 4 is not charged.
            this.Promotion(string.Empty, new PromotionResult { PromotionResultType = "AddFreeProduct", Product = washer, Amount = 3 });

            var dealer = this.Apply(this.Order("Dealer"));
            var free = dealer.OrderLines.Single(o => o.IsPromotionItem);
            Assert.Equal(3m, free.QtyOrdered);
            Assert.Equal(0m, free.UnitNetPrice);
            // The applied promotion points at the added line through the line's Id.
            Assert.Equal(free.Id, dealer.CustomerOrderPromotions.Single().OrderLineId);

            // A Retail customer receives no washer line, so only the bolt line remains.
            Assert.Single(this.Apply(this.Order("Retail")).OrderLines);

            // A product that the customer may not buy is not given.
            this.restricted.Add(washer.Id);
            // The dealer rule still holds, but the restricted list now contains the washer, so no
            // line is added.
            Assert.Single(this.Apply(this.Order("Dealer")).OrderLines);
        }

        [Fact]
        public void PercentOffOrder_GivesItsPercent_AndRefusesNone()
        {
            // The service is built directly inside a PluginLocator scope so PercentOffOrder can be
            // called without the engine.
            var service = new PluginLocator()
                .Add<TaxesSettings>(Mock.Of<TaxesSettings>())
                .Add(Mock.Of<IUnitOfWorkFactory>())
                .Add(Mock.Of<IProductUtilities>())
                .Run(() => new DiscountPercentOffOrder(Mock.Of<IPricingPipeline>(), Mock.Of<IPromotionAmountProvider>()));

            service.PromotionResult = new PromotionResult { Amount = 15 };
            // The percent comes back as the result's Amount, even for an empty order.
            Assert.Equal(15m, service.PercentOffOrder(new CustomerOrder()));
            service.PromotionResult = new PromotionResult { Amount = 0 };
            // A zero percent is refused with an ArgumentOutOfRangeException rather than giving
            // nothing off.
            Assert.Throws<ArgumentOutOfRangeException>(() => service.PercentOffOrder(new CustomerOrder()));
        }

        [Theory]
        [InlineData("DiscountProductsInBrand")]
        [InlineData("DiscountProductsInCategory")]
        [InlineData("DiscountProductsInProductLine")]
        [InlineData("DiscountProductsOfVendor")]
        [InlineData("DiscountProductsWithPriceCode")]
        [InlineData("SetProductPrice")]
        public void EachProductGroupResult_DiscountsTheLinesOfItsGroup_AndNoOther(string type)
        {
            // 25 percent off the bolt's group, or the bolt's price set to 15.
            this.Promotion(string.Empty, new PromotionResult
            {
                PromotionResultType = type, Amount = type == "SetProductPrice" ? 15 : 25, IsPercent = true, BrandId = this.bolt.BrandId, ProductLineId = this.bolt.ProductLineId,
                VendorId = this.bolt.VendorId, Code = "hw", Category = new Category { Id = this.category }, ProductId = this.bolt.Id
            });
            // The nut shares nothing with the bolt: not its brand, product line, vendor or price
            // code. The category check answers false for it, so no group result may touch its
            // line.
            var nut = new Product { Id = Guid.NewGuid(), Name = "nut", BrandId = Guid.NewGuid(), ProductLineId = Guid.NewGuid(), VendorId = Guid.NewGuid(), PriceCode = "NUT" };
            var order = this.Order("Dealer");
            order.OrderLines.Add(new OrderLine { Id = Guid.NewGuid(), Product = nut, ProductId = nut.Id, QtyOrdered = 1, UnitNetPrice = 20 });

            var dealer = this.Apply(order);
            // Twenty-five percent off 20 and a set price of 15 both come to 15, so a single
            // assertion covers every result type.
            Assert.Equal(15m, dealer.OrderLines.Single(o => o.Product == this.bolt).UnitNetPrice);
            Assert.Equal(20m, dealer.OrderLines.Single(o => o.Product == nut).UnitNetPrice);
            // The single record points at the bolt line, which confirms that the nut line drew no
            // promotion.
            Assert.Equal(dealer.OrderLines.Single(o => o.Product == this.bolt).Id, dealer.CustomerOrderPromotions.Single().OrderLineId);

            Assert.Empty(this.Apply(this.Order("Retail")).CustomerOrderPromotions);
        }

        [Theory]
        [InlineData("AmountOffShipping")]
        [InlineData("PercentOffShipping")]
        public void ShippingResult_IsTheOrdersPromotion_AndGivesItsAmountOnlyForItsShipVia(string type)
        {
            var ground = new ShipVia { Id = Guid.NewGuid() };
            this.Promotion(string.Empty, new PromotionResult { PromotionResultType = type, Amount = 10, ShipVia = ground });
            var order = this.Order("Dealer");
            // The order ships by the result's ShipVia, linked only through the Id.
            order.ShipViaId = ground.Id;

            var dealer = this.Apply(order);
            var applied = dealer.CustomerOrderPromotions.Single();
            // A shipping result belongs to the order, not to a line, and it leaves the line price
            // at 20.
            Assert.Null(applied.OrderLineId);
            Assert.Equal(20m, dealer.OrderLines.Single().UnitNetPrice);

            var service = new PluginLocator()
                .Add<TaxesSettings>(Mock.Of<TaxesSettings>())
                .Add(Mock.Of<IUnitOfWorkFactory>())
                .Add(Mock.Of<IProductUtilities>())
                .Run<Jalnotec.Core.Plugins.PromotionEngine.IPromotionResultService>(
                    () => type == "AmountOffShipping" ? new DiscountAmountOffShipping(null, null) : (PromotionResultServiceBase)new DiscountPercentOffShipping(null, null));
            // The service works from the result the engine recorded, so this also checks that the
            // recorded result carries its ShipVia and Amount.
            service.PromotionResult = applied.PromotionResult;
            Func<CustomerOrder, decimal> off = o => type == "AmountOffShipping" ? service.AmountOffShipping(o) : service.PercentOffShipping(o);
            // For the order that ships by ground, both methods report the result's Amount of 10.
            Assert.Equal(10m, off(order));
            // An order with a different ShipVia gets 0 from either method.
            Assert.Equal(0m, off(new CustomerOrder { ShipVia = new ShipVia { Id = Guid.NewGuid() } }));
        }
    }
}
