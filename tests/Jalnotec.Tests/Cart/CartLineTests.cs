/*
 * Exercises the cart service, the promotion service and the cart pipeline as the test container
 * builds them, against rows saved on the shared test database. Most tests call SignedInCart first.
 * It inserts a website, bill-to, two products and a cart, all named with a fresh random suffix,
 * and points the mocked non-HTTP site context service at a site context for that cart. The test
 * then adds, updates or removes lines and reads the saved OrderLine rows back through a new unit
 * of work. The two removal tests build their carts inline, with lines already attached. Dispose
 * undoes the site context, cache manager and per-request state the test set, so later tests in the
 * shared collection start without it.
 */
namespace Jalnotec.Tests.Cart
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Handlers;
    using Jalnotec.Cart.Services.Handlers.GetCartHandler;
    using Jalnotec.Cart.Services.Dtos;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines;
    using RemoveCartLinesParameter = Jalnotec.Cart.Services.Pipelines.Parameters.RemoveCartLinesParameter;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Catalog.Services.Dtos;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.WebApi.Extensions;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Providers;
    using Jalnotec.Customers.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Promotions.Services;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// A cart line added through the cart service as the container builds it (its handler chain and
    /// the cart pipeline), saved on the test database as a line of the cart (an order line needs no
    /// gift card).
    /// </summary>
    [Collection(nameof(Jalnotec.Tests.Identity.SignInPipelineTests))]
    public class CartLineTests : IDisposable
    {
        /// <summary>
        /// Keys of the per-request fallback objects that exist when this instance is built (xUnit
        /// builds one instance per test), so Dispose removes only the objects added during this
        /// test.
        /// </summary>
        private readonly object[] objectsBefore = FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Keys.ToArray();

        /// <summary>The request's objects made outside a request (and the entity cache's currency) stay out of the later tests.</summary>
        public void Dispose()
        {
            // The named site context service is a mock. Reset drops the GetSiteContext setup the
            // test made, so a later test does not get this test's site context.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();
            // Clears the currency list setup made in SignedInCart.
            TestDatabase.CacheManager.Reset();
            // The new keys are copied to an array first, so the collection is not changed while it
            // is being enumerated.
            foreach (var key in FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Keys.Except(this.objectsBefore).ToArray())
            {
                FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Remove(key);
            }
        }

        /// <summary>A saved cart of a new website and bill-to, two products, and the site context of that cart.</summary>
        private static CustomerOrder SignedInCart(string prefix, out Product product, out Product second)
        {
            // Eight hex characters of a new Guid keep this call's website, customer, products and
            // order number apart from rows that earlier tests left in the database. The prefix
            // shows which test made them.
            var name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = name, DomainName = name + ".example", Theme = new Theme { Name = name } };
            // The database's default currency is reused if there is one. Otherwise a USD currency
            // is built here, and it is inserted below only because its Id is still Guid.Empty.
            var currency = unitOfWork.GetRepository<Currency>().GetTable().FirstOrDefault(o => o.IsDefault) ?? new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true };
            // The bill-to is also its own ship-to, and the cart uses it for both.
            var billTo = new Customer { CustomerNumber = name, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            // ActivateOn is a day in the past, so the product is already active when the test
            // runs. Its list price of 12.5 is what the promotion test's discount is computed from.
            product = new Product { ErpNumber = name, Name = "Widget", UrlSegment = name, UnitOfMeasure = "EA", BasicListPrice = 12.5m, MultipleSaleQty = 1, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            second = new Product { ErpNumber = name + "B", Name = "Bolt", UrlSegment = name + "B", UnitOfMeasure = "EA", BasicListPrice = 2m, MultipleSaleQty = 1, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            // PlacedByUserName is the same name that the site context's UserProfileDto carries
            // below, so the cart is placed by the signed-in profile.
            var cart = new CustomerOrder { Status = "Cart", Type = "Order", OrderNumber = name, Customer = billTo, ShipTo = billTo, Website = website, Currency = currency, PlacedByUserName = name };
            if (currency.Id == Guid.Empty)
            {
                unitOfWork.DataProvider.Insert(currency);
            }

            // The inserts are not saved one by one. The single Save after the settings loop writes
            // them all.
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.DataProvider.Insert(product);
            unitOfWork.DataProvider.Insert(second);
            unitOfWork.DataProvider.Insert(cart);
            // A cart's lines are read through the product collection, whose handlers take the search indexer and provider the settings name.
            foreach (var setting in new[] { "SearchGeneral_SearchProviderName", "SearchGeneral_SearchIndexerName" })
            {
                // Only the global row (WebsiteId null) is looked up. A missing row is inserted,
                // and either way the row gets its value before the one Save.
                var row = unitOfWork.GetRepository<SystemSetting>().GetTable().FirstOrDefault(o => o.Name == setting && o.WebsiteId == null);
                if (row == null)
                {
                    unitOfWork.GetRepository<SystemSetting>().Insert(row = new SystemSetting { Name = setting });
                }

                // The value is set on the tracked row, so the Save below persists it for both
                // settings.
                row.Value = "ElasticsearchNext";
            }

            // One Save writes the website, customer, products, cart, any new currency, and both
            // search settings.
            unitOfWork.Save();
            // The settings cached before the new website hold none of its values.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();
            // The cache manager mock answers the currency entity-list lookup with only this
            // currency, marked default. Lookups through the cache then see it even when it was
            // inserted just now.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = currency.CurrencyCode } });
            // Site context of the cart: its website, currency, bill-to and user name. The
            // language, warehouse and profile ids are new Guids that no row carries.
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto(website));
            siteContext.Setup(o => o.CurrencyDto).Returns(new CurrencyDto { Id = currency.Id, CurrencyCode = currency.CurrencyCode });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.FulfillmentMethod).Returns("Ship");
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.WarehouseDto).Returns(new Jalnotec.Data.Entities.Dtos.WarehouseDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = Guid.NewGuid(), UserName = name });
            // From here until Dispose resets it, every caller of the non-HTTP site context service
            // gets this site context.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            // A cart's lines are read through the product collection's version 2 path, which maps with the static mapper the site's start builds.
            StaticMapper.Apply();
            // The returned cart entity is the one that was inserted. Tests pass it on as the cart
            // the service works with.
            return cart;
        }

        [Fact]
        public void AProductAddedToTheCart_IsSavedAsALineOfTheCart()
        {
            // Only the first product is used here.
            var cart = SignedInCart("L", out var product, out _);

            // The cart comes in as GetCartResult and the product as a ProductDto that can be added
            // to the cart. The unknown-product test passes no ProductDto, so there the product has
            // to be found by its id.
            var result = TestDatabase.Locator.GetInstance<ICartService>().AddCartLine(new AddCartLineParameter(new CartLineDto { ProductId = product.Id, QtyOrdered = 2, UnitOfMeasure = "EA" })
            {
                GetCartResult = new GetCartResult { Cart = cart },
                ProductDto = new ProductDto { Id = product.Id, CanAddToCart = true, UnitOfMeasure = "EA" }
            });

            // The result's message is the assertion text, so a failing step says why.
            Assert.True(result.ResultCode == ResultCode.Success, result.Message);
            // Read through a fresh unit of work, so this is the saved row. Single also fails if no
            // line, or more than one, was saved for the cart.
            var line = TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Single(o => o.CustomerOrderId == cart.Id);
            Assert.Equal(product.Id, line.ProductId);
            Assert.Equal(2m, line.QtyOrdered);
        }

        /// <summary>An unknown product id adds no line: the product collection finds none for it (it searched with no filter, and the cart took the first product).</summary>
        [Fact]
        public void AnUnknownProductId_IsNotFound_AndAddsNoLine()
        {
            var cart = SignedInCart("N", out _, out _);

            // No ProductDto is given, so the line's product is looked up by a new random Guid that
            // no product has.
            var result = TestDatabase.Locator.GetInstance<ICartService>().AddCartLine(new AddCartLineParameter(new CartLineDto { ProductId = Guid.NewGuid(), QtyOrdered = 1, UnitOfMeasure = "EA" }) { GetCartResult = new GetCartResult { Cart = cart } });

            // EntityNotFound comes back instead of a line.
            Assert.Equal(SubCode.EntityNotFound, result.SubCode);
            // Nothing was saved under the cart.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Any(o => o.CustomerOrderId == cart.Id));
        }

        /// <summary>A line that the pipeline's last step refuses for its VMI bin (here: VMI off), after the line went in, stays out of the cart.</summary>
        [Fact]
        public void ALineRefusedForItsVmiBin_StaysOutOfTheCart()
        {
            // Switches VMI off before the cart and its settings are built.
            Jalnotec.Tests.Catalog.VmiServiceTests.SetVmi("False");
            var cart = SignedInCart("V", out var product, out _);

            // The line names a VMI bin by a random Guid. With VMI off, the last pipeline step
            // refuses the line.
            var result = TestDatabase.Locator.GetInstance<ICartService>().AddCartLine(new AddCartLineParameter(new CartLineDto { ProductId = product.Id, QtyOrdered = 2, UnitOfMeasure = "EA", VmiBinId = Guid.NewGuid() })
            {
                GetCartResult = new GetCartResult { Cart = cart },
                ProductDto = new ProductDto { Id = product.Id, CanAddToCart = true, UnitOfMeasure = "EA" }
            });

            // The add ends in Error, and the line that went in is not left on the saved cart.
            Assert.Equal(ResultCode.Error, result.ResultCode);
            Assert.False(TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Any(o => o.CustomerOrderId == cart.Id));
        }

        /// <summary>
        /// The checkout's payment step: the cart's chain, which the handler factory links by order, reads the
        /// payment options after the settings that say whether terms and cards are offered.
        /// </summary>
        [Fact]
        public void TheCartsPaymentOptions_AreReadAfterTheCartsSettings()
        {
            // Resolves a handler of the get-cart chain by its registered name, so the two steps'
            // Order values can be compared.
            IHandler<GetCartParameter, GetCartResult> Step(string name) => TestDatabase.Locator.GetInstance<IHandler<GetCartParameter, GetCartResult>>(name);

            // The settings step must have the lower Order, so it runs before the payment options
            // step that reads those settings.
            Assert.True(Step(nameof(PopulateSettings)).Order < Step(nameof(GetCartPaymentOptionsHandler)).Order);
        }

        /// <summary>A visitor whose profile is only remembered (not signed in) opens by id the carts that profile placed, not a quote whose salesperson it is.</summary>
        [Fact]
        public void ARememberedProfileNotSignedIn_DoesNotOpenAQuoteAsItsSalesperson()
        {
            // ValidateAvailability is registered in the get-cart chain under its name. The test
            // below builds its own instance with the same services, so it can run that step alone.
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandler<GetCartParameter, GetCartResult>>(nameof(ValidateAvailability)));
            var rep = new UserProfileDto { Id = Guid.NewGuid(), UserName = "rep" + Guid.NewGuid().ToString("N").Substring(0, 8) };
            var siteContext = new Mock<ISiteContext>();
            // Only the remembered profile is set up. The mock's UserProfileDto is left without a
            // setup, so the visitor has no signed-in profile.
            siteContext.Setup(o => o.RememberedUserProfileDto).Returns(rep);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var step = new ValidateAvailability(new Lazy<ICustomerService>(() => TestDatabase.Locator.GetInstance<ICustomerService>()), TestDatabase.Locator.GetInstance<IAuthenticationService>());
            // A proposed quote placed by another user, whose salesperson's profile id is the
            // remembered profile's id.
            var quote = new CustomerOrder { Status = "QuoteProposed", Type = "Quote", PlacedByUserName = "buyer", PlacedByUserProfileId = Guid.NewGuid(), Salesperson = new Salesperson { UserProfileId = rep.Id } };
            // The messages are their default texts (the visitor's website is not in the database).
            var messageProvider = MessageProvider.Current;
            // The partial mock answers every GetMessage with its default-text argument, so the
            // step can build its message without the visitor's website in the database.
            var messages = new Mock<MessageProvider> { CallBase = true };
            messages.Setup(o => o.GetMessage(It.IsAny<string>(), It.IsAny<string>(), It.IsAny<string>())).Returns<string, string, string>((name, text, description) => text);
            MessageProvider.SetCurrent(messages.Object);
            try
            {
                // The step is executed directly, with a null first argument and a random cart id.
                // The quote arrives already in the result, as an earlier step would have left it.
                var result = step.Execute(null, new GetCartParameter { CartId = Guid.NewGuid() }, new GetCartResult { Cart = quote });

                // Forbidden: being the quote's salesperson does not open it for a profile that is
                // only remembered.
                Assert.Equal(SubCode.Forbidden, result.SubCode);
            }
            finally
            {
                // Puts the static provider back even if the assertion fails, so later tests get
                // the real messages.
                MessageProvider.SetCurrent(messageProvider);
            }
        }

        /// <summary>Quick order: the batch adds each line to the one cart, which is priced once.</summary>
        [Fact]
        public void ManyLinesAddedAtOnce_AreEachSavedOnTheCart()
        {
            // Both products of the signed-in cart are added in one call.
            var cart = SignedInCart("B", out var product, out var second);
            var products = new[] { product, second };

            // The cart is named only by CartId; the single parameters carry no GetCartResult.
            // GetProductCollectionResult supplies both products and their DTOs, so they need not
            // be looked up again.
            var result = TestDatabase.Locator.GetInstance<ICartService>().AddCartLineCollection(new AddCartLineCollectionParameter
            {
                CartId = cart.Id,
                AddCartLineParameterCollection = products.Select(o => new AddCartLineParameter(new CartLineDto { ProductId = o.Id, QtyOrdered = 3, UnitOfMeasure = "EA" })).ToList(),
                GetProductCollectionResult = new GetProductCollectionResult { Products = products, ProductDtos = products.Select(o => new ProductDto { Id = o.Id, CanAddToCart = true, UnitOfMeasure = "EA" }).ToList().AsReadOnly() }
            });

            Assert.True(result.ResultCode == ResultCode.Success, result.Message);
            // One result per line, and both must be Success.
            Assert.Equal(2, result.AddCartLineResultCollection.Count(o => o.ResultCode == ResultCode.Success));
            var lines = TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Where(o => o.CustomerOrderId == cart.Id).ToList();
            // Lines are compared by product id with both sides sorted, so the order in which they
            // were saved does not matter.
            Assert.Equal(new[] { product.Id, second.Id }.OrderBy(o => o), lines.Select(o => o.ProductId).OrderBy(o => o));
            // Each line keeps its quantity of 3.
            Assert.All(lines, o => Assert.Equal(3m, o.QtyOrdered));
        }

        /// <summary>A line's new quantity, through the cart service's update chain, is saved on the line.</summary>
        [Fact]
        public void ALinesQuantityUpdated_IsSavedOnTheLine()
        {
            var cart = SignedInCart("U", out var product, out _);
            // A line is added first, so the update has a saved line to change.
            var added = TestDatabase.Locator.GetInstance<ICartService>().AddCartLine(new AddCartLineParameter(new CartLineDto { ProductId = product.Id, QtyOrdered = 2, UnitOfMeasure = "EA" })
            {
                GetCartResult = new GetCartResult { Cart = cart },
                ProductDto = new ProductDto { Id = product.Id, CanAddToCart = true, UnitOfMeasure = "EA" }
            });
            // The id of the one line the add saved.
            var lineId = TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Single(o => o.CustomerOrderId == cart.Id).Id;

            // The update carries only the line id and the new quantity, plus the cart id.
            var result = TestDatabase.Locator.GetInstance<ICartService>().UpdateCartLine(new UpdateCartLineParameter(new CartLineDto { OrderLineId = lineId, QtyOrdered = 7 }) { CartId = cart.Id });

            // Both the add and the update must succeed; their messages together are the failure
            // text.
            Assert.True(added.ResultCode == ResultCode.Success && result.ResultCode == ResultCode.Success, added.Message + result.Message);
            // Read by id through a fresh unit of work: 7 replaces the 2 that was added.
            Assert.Equal(7m, TestDatabase.UnitOfWork().GetRepository<OrderLine>().Get(lineId).QtyOrdered);
        }

        /// <summary>A promotion code of the cart's website (as the admin saves one: live, with its result) gives its discount.</summary>
        [Fact]
        public void APromotionCodeAppliedToTheCart_GivesItsDiscount()
        {
            // A request of its own: a promotion engine that an earlier test made outside a request keeps the
            // promotions it read then, before this one's was saved.
            FallBackCache.PerRequestLifetimeManagerFallBackLifetime.Clear();
            var cart = SignedInCart("P", out var product, out _);
            // A unit of work from the container's factory saves the promotion.
            var unitOfWork = TestDatabase.Locator.GetInstance<Jalnotec.Core.Interfaces.Data.IUnitOfWorkFactory>().GetUnitOfWork();
            // The code is the cart's unique order number, so no other test's promotion can match
            // it. The promotion is live and has been active since yesterday.
            var promotion = new Promotion { Name = "Save " + cart.OrderNumber, PromoCode = cart.OrderNumber, IsLive = true, ActivateOn = DateTimeOffset.Now.AddDays(-1) };
            // Ten percent off the order. With 2 × 12.5 = 25 on the cart, the discount is 2.5, the
            // amount asserted below.
            promotion.PromotionResults.Add(new PromotionResult { PromotionResultType = "PercentOffOrder", Amount = 10, IsPercent = true });
            // The website is read through this same unit of work, so the promotion is linked to
            // the cart's existing website row.
            promotion.Websites.Add(unitOfWork.GetRepository<Website>().Get(cart.WebsiteId));
            unitOfWork.DataProvider.Insert(promotion);
            unitOfWork.Save();
            // The line must be on the cart before the code is applied, so the discount has a total
            // to work on.
            var added = TestDatabase.Locator.GetInstance<ICartService>().AddCartLine(new AddCartLineParameter(new CartLineDto { ProductId = product.Id, QtyOrdered = 2, UnitOfMeasure = "EA" })
            {
                GetCartResult = new GetCartResult { Cart = cart },
                ProductDto = new ProductDto { Id = product.Id, CanAddToCart = true, UnitOfMeasure = "EA" }
            });

            // The code is applied in lower case. The name is "P" plus lowercase hex, so only the
            // leading "p" differs from the stored code.
            var result = TestDatabase.Locator.GetInstance<IPromotionService>().AddPromotion(new AddPromotionParameter(cart.OrderNumber.ToLowerInvariant()) { CartId = cart.Id });

            Assert.True(added.ResultCode == ResultCode.Success && result.ResultCode == ResultCode.Success, added.Message + result.Message);
            // 10% of 25 is 2.5.
            Assert.Equal(2.5m, result.Promotion.Amount);
            // One promotion code is saved on the cart. It is compared ignoring case, since it was
            // entered in lower case.
            Assert.Equal(cart.OrderNumber, TestDatabase.UnitOfWork().GetRepository<OrderPromotionCode>().GetTable().Single(o => o.CustomerOrderId == cart.Id).Code, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>Removing a line (and emptying the cart, which removes them all) through the cart pipeline.</summary>
        [Fact]
        public void ALineRemovedFromTheCart_IsDeleted_AndTheOthersAreNumberedAgain()
        {
            var name = "R" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = new Customer { CustomerNumber = name, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            var website = new Website { Name = name, DomainName = name + ".example", Theme = new Theme { Name = name } };
            var cart = new CustomerOrder { Status = "Cart", Type = "Order", OrderNumber = name, Customer = billTo, ShipTo = billTo, Website = website };
            foreach (var line in new[] { 1, 2, 3 })
            {
                cart.OrderLines.Add(new OrderLine { Line = line, QtyOrdered = line, Website = website, Product = new Product { ErpNumber = name + line, Name = name + line, UrlSegment = name + line, UnitOfMeasure = "EA" } });
            }

            // Inserting the cart also inserts its lines, their products, the bill-to and the
            // website reached from it.
            unitOfWork.DataProvider.Insert(cart);
            unitOfWork.Save();
            var second = cart.OrderLines.Single(o => o.Line == 2);
            // Only the site context's website is set up.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto(website)));

            var result = TestDatabase.Locator.GetInstance<ICartPipeline>().RemoveCartLines(new RemoveCartLinesParameter { Cart = cart, CartLines = new[] { second }, RenumberLines = true });
            // The pipeline's changes are written by saving the unit of work whose entities were
            // passed to it.
            unitOfWork.Save();

            Assert.True(result.ResultCode == ResultCode.Success, result.Message);
            var lines = TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Where(o => o.CustomerOrderId == cart.Id).OrderBy(o => o.Line).ToList();
            Assert.Equal(new[] { (1, 1m), (2, 3m) }, lines.Select(o => (o.Line, o.QtyOrdered)));
            // Removing a line flags the cart so its promotions and tax are worked out again.
            Assert.True(cart.RecalculatePromotions && cart.RecalculateTax);
        }

        /// <summary>A line that a punch-out order request's item names is removed with that item (emptying the cart removes every line).</summary>
        [Fact]
        public void ALineOfAPunchOutOrder_IsRemovedWithItsPunchOutItem()
        {
            var name = "O" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = name, DomainName = name + ".example", Theme = new Theme { Name = name } };
            var billTo = new Customer { CustomerNumber = name, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            var cart = new CustomerOrder { Status = "Cart", Type = "Order", OrderNumber = name, Customer = billTo, ShipTo = billTo, Website = website };
            cart.OrderLines.Add(new OrderLine { Line = 1, QtyOrdered = 1, Website = website, Product = new Product { ErpNumber = name, Name = name, UrlSegment = name, UnitOfMeasure = "EA" } });
            unitOfWork.DataProvider.Insert(cart);
            // The punch-out request's item names the cart's only line.
            unitOfWork.DataProvider.Insert(new PunchOutOrderRequest { CustomerOrder = cart, PunchOutOrderRequestItemOuts = { new PunchOutOrderRequestItemOut { OrderLine = cart.OrderLines.Single() } } });
            unitOfWork.Save();
            // A fresh unit of work reloads the cart, so its lines are the saved rows that the
            // punch-out item refers to.
            unitOfWork = TestDatabase.UnitOfWork();
            cart = unitOfWork.GetRepository<CustomerOrder>().Get(cart.Id);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto(website)));

            // All lines are passed and no renumbering is asked for, which empties the cart.
            var result = TestDatabase.Locator.GetInstance<ICartPipeline>().RemoveCartLines(new RemoveCartLinesParameter { Cart = cart, CartLines = cart.OrderLines.ToList() });
            unitOfWork.Save();

            Assert.True(result.ResultCode == ResultCode.Success, result.Message);
            Assert.False(TestDatabase.UnitOfWork().GetRepository<OrderLine>().GetTable().Any(o => o.CustomerOrderId == cart.Id));
            // The punch-out item of this cart's request went with its line.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<PunchOutOrderRequestItemOut>().GetTable().Any(o => o.PunchOutOrderRequest.CustomerOrderId == cart.Id));
        }
    }
}
