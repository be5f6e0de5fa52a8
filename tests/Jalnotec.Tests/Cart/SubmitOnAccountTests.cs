namespace Jalnotec.Tests.Cart
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using Jalnotec.Cart.Services.Handlers.UpdateCartHandler;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Pipes.CreateOrderHistoryLine;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// A checkout on account (no card): the update-cart step after the payment steps, as the container
    /// registers it, submits a cart held for payment validation; a cart that never went through payment
    /// validation stays as it is.
    /// </summary>
    public class SubmitOnAccountTests
    {
        [Theory]
        [InlineData("PendingPaymentValidation", "Submitted")]
        [InlineData("Cart", "Cart")]
        public void ASubmitWithNothingForACardToPay_SubmitsACartHeldForPaymentValidation(string status, string expected)
        {
            // The container's instance is shared: once a test runs the whole chain, its next step is the
            // rest of the chain (which needs a unit of work), so this runs the step on its own.
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandler<UpdateCartParameter, UpdateCartResult>>("ChangeStatusToSubmittedAfterPayment"));
            var step = new ChangeStatusToSubmittedAfterPayment();
            var cart = new CustomerOrder { Status = status, TermsCode = "Open Credit" };

            var result = step.Execute(null, new UpdateCartParameter { Status = "Submitted" }, new UpdateCartResult { GetCartResult = new GetCartResult { Cart = cart } });

            Assert.Equal(expected, result.GetCartResult.Cart.Status);
        }

        /// <summary>
        /// A submitted alternate cart, still the session's alternate cart (its cookie), hands the session back to the
        /// bill-to and ship-to of the buyer's regular cart, and is no longer the alternate cart.
        /// </summary>
        [Fact]
        public void ASubmittedAlternateCart_HandsTheSessionBackToTheRegularCartsBillToAndShipTo()
        {
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandler<UpdateCartParameter, UpdateCartResult>>("ResetContextForAlternateCartAfterSubmit"));
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Alternate " + key, DomainName = "a" + key + ".example", Theme = new Theme { Name = "Alternate " + key } };
            var buyer = new UserProfile { UserName = "alternate" + key, FirstName = "Bob", LastName = "B", Email = "bob@example.com" };
            var regularBillTo = new Customer { CustomerNumber = "R" + key, CompanyName = "Regular Co", IsBillTo = true, IsActive = true };
            var alternateBillTo = new Customer { CustomerNumber = "V" + key, CompanyName = "Vmi Co", IsBillTo = true, IsActive = true };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.DataProvider.Insert(buyer);
            unitOfWork.DataProvider.Insert(regularBillTo);
            unitOfWork.DataProvider.Insert(alternateBillTo);
            unitOfWork.Save();
            CustomerOrder Cart(string status, Customer billTo)
            {
                var order = new CustomerOrder { OrderNumber = Guid.NewGuid().ToString(), Status = status, Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, InitiatedByUserProfileId = buyer.Id, PlacedByUserProfileId = buyer.Id, PlacedByUserName = buyer.UserName, OrderDate = DateTimeOffset.Now };
                unitOfWork.DataProvider.Insert(order);
                unitOfWork.Save();
                return order;
            }

            Cart("Cart", regularBillTo);
            var alternate = Cart("AlternateCart", alternateBillTo);
            // The settings cached before this website hold none of its values.
            TestDatabase.Locator.GetInstance<Jalnotec.Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().ClearCache();
            var siteContext = Mock.Of<ISiteContext>(o => o.WebsiteDto == new WebsiteDto { Id = website.Id } && o.UserProfileDto == new UserProfileDto { Id = buyer.Id, UserName = buyer.UserName });
            var session = new Mock<ISiteContextService>();
            var step = new ResetContextForAlternateCartAfterSubmit(
                new Lazy<ICartOrderProviderFactory>(() => TestDatabase.Locator.GetInstance<ICartOrderProviderFactory>()),
                new Lazy<ISiteContextServiceFactory>(() => Mock.Of<ISiteContextServiceFactory>(o => o.GetSiteContextService() == session.Object)),
                new Lazy<IAlternateCartOrderCreator>(() => TestDatabase.Locator.GetInstance<IAlternateCartOrderCreator>()));
            // The submit's request, with the alternate cart's cookie and the request's unit of work.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{website.DomainName}/api/v1/carts/{alternate.Id}", string.Empty), new HttpResponse(new StringWriter()));
            try
            {
                foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
                {
                    HttpContext.Current.Items[item.Key] = item.Value;
                }

                HttpContext.Current.Items[SiteContext.SiteContextCacheKey] = siteContext;
                HttpContext.Current.Request.Cookies.Add(new HttpCookie(website.Id + "_AlternateCart", alternate.Id.ToString()));

                step.Execute(unitOfWork, new UpdateCartParameter { Status = "Submitted" }, new UpdateCartResult { IsAlternateCart = true, GetCartResult = new GetCartResult { Cart = alternate } });

                session.Verify(o => o.SetBillTo(regularBillTo.Id), Times.Once());
                session.Verify(o => o.SetShipTo(regularBillTo.Id), Times.Once());
                Assert.Null(HttpContext.Current.Request.Cookies[website.Id + "_AlternateCart"]);
            }
            finally
            {
                HttpContext.Current = null;
            }
        }

        /// <summary>A gift card on the submitted cart pays what is due, and that use of the card is the order's.</summary>
        [Fact]
        public void AGiftCardOnASubmittedCart_PaysWhatIsDue_AsAUseByTheOrder()
        {
            Assert.NotNull(TestDatabase.Locator.GetInstance<IHandler<UpdateCartParameter, UpdateCartResult>>("ProcessGiftCardTransactions"));
            var step = new ProcessGiftCardTransactions(TestDatabase.Locator.GetInstance<ICustomerOrderUtilities>(), new Mock<GiftCardsSettings>().Object);
            var giftCard = new GiftCard { Amount = 50 };
            var cart = new CustomerOrder { Status = "Cart", OtherCharges = 30 };
            cart.GiftCards.Add(giftCard);

            step.Execute(null, new UpdateCartParameter { Status = "Submitted" }, new UpdateCartResult { GetCartResult = new GetCartResult { Cart = cart } });

            var use = Assert.Single(giftCard.GiftCardTransactions);
            Assert.Equal(30m, use.Amount);
            Assert.Same(cart, use.CustomerOrder);
        }

        /// <summary>A kit line of the submitted cart, with the option the shopper chose, keeps that choice (and no other option) in its order history.</summary>
        [Fact]
        public void AKitLinesOrderHistory_KeepsTheOptionChosenOnTheLine()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var kit = new Product { Name = "KIT-" + key, ErpNumber = "KIT-" + key, UrlSegment = "KIT-" + key, IsConfigured = true };
            var battery = new ProductKitSection { SectionName = "Battery", Label = "Battery" };
            var small = new ProductKitSectionOption { Name = "2Ah", Description = "2Ah", Selected = true };
            var large = new ProductKitSectionOption { Name = "5Ah", Description = "5Ah", SortOrder = 1 };
            battery.ProductKitSectionOptions.Add(small);
            battery.ProductKitSectionOptions.Add(large);
            kit.ProductKitSections.Add(battery);
            unitOfWork.DataProvider.Insert(kit);
            unitOfWork.Save();
            var productUtilities = TestDatabase.Locator.GetInstance<IProductUtilities>();
            var line = new OrderLine { Product = kit, ProductId = kit.Id, ConfigDataSet = XmlDatasetManager.ConvertDatasetToXml(productUtilities.UpdateConfigDataSet(kit, new[] { large.Id })) };

            var result = new PopulateConfigDataSet(TestDatabase.Locator.GetInstance<IOrderLineUtilities>(), productUtilities)
                .Execute(unitOfWork, new CreateOrderHistoryLineParameter { OrderLine = line }, new CreateOrderHistoryLineResult { OrderHistoryLine = new OrderHistoryLine() });

            var options = XmlDatasetManager.ConvertXmlToDataset(result.OrderHistoryLine.ConfigDataSet).Tables["SectionOption"].Rows.Cast<System.Data.DataRow>();
            Assert.Equal(new[] { small.Id + " False", large.Id + " True" }, options.Select(o => o["SectionOptionId"] + " " + o["Selected"]));
        }
    }
}
