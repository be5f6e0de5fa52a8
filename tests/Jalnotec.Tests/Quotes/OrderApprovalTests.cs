/*
 * Tests of order approval run against the shared test database, with services taken from the test
 * locator. Each test saves its own website, customers, users and orders under a random key so that
 * its rows stay apart from other tests' rows. A test also points the locator's non-HTTP site
 * context service at a mocked site context, which makes the services see a chosen user as signed
 * in. Dispose resets that shared mock after each test.
 */
namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Budget.Services.Pipelines;
    using Jalnotec.Budget.Services.Pipelines.Parameters;
    using Jalnotec.Budget.Services.Pipelines.Pipes.GetCustomerBudgetReviewPipes;
    using Jalnotec.Budget.Services.Pipelines.Results;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.OrderApproval.Services.Handlers.GetCartApprovalHandler;
    using Jalnotec.OrderApproval.Services.Handlers.UpdateCartApprovalHandler;
    using Jalnotec.Core.Plugins.Pipelines.Pricing;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Customers.Services;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The approver's list (api/v1/orderapprovals) as its mapper asks the cart service that the container
    /// makes, on the test database: the carts awaiting this approver, newest change first, one page.
    /// </summary>
    public class OrderApprovalTests : IDisposable
    {
        /// <summary>
        /// The first 10 hex digits of a dashless GUID. The key suffixes names and numbers, and its
        /// characters 0–2 and 3–5 serve as currency codes, so the key must keep at least six
        /// characters.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        /// <summary>
        /// The site context service mock is one instance shared through the locator, so its
        /// GetSiteContext setup would otherwise leak into later tests. xUnit calls Dispose after
        /// each test.
        /// </summary>
        public void Dispose() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();

        /// <summary>
        /// Inserts through a fresh unit of work and saves at once, so later units of work and
        /// services can find the row. It returns the same instance so callers can read its Id.
        /// </summary>
        private T Saved<T>(T entity)
            where T : EntityBase
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }

        [Fact]
        public void TheApproversList_HoldsTheCartsAwaitingThem_NewestFirst()
        {
            var website = this.Saved(new Website { Name = "Approvals " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Approvals " + this.key } });
            // The approver is one of the bill-to's users.
            var approver = new UserProfile { UserName = "approver" + this.key, FirstName = "Ann", LastName = "A", Email = "ann@example.com" };
            // Each run gets its own three-letter currency code, taken from the key.
            var billTo = new Customer { CustomerNumber = "A" + this.key, CompanyName = "Approving Co", IsBillTo = true, IsActive = true, Currency = new Currency { CurrencyCode = this.key.Substring(0, 3), Description = "Approval dollars", CurrencySymbol = "$" } };
            billTo.UserProfiles.Add(approver);
            // The approver is added through billTo.UserProfiles and is never saved on its own, so
            // approver.Id relies on this single save.
            this.Saved(billTo);
            var buyer = this.Saved(new UserProfile { UserName = "buyer" + this.key, FirstName = "Bob", LastName = "B", Email = "bob@example.com" });
            // All three carts await approval for the same bill-to, website and buyer; only the
            // approver and ModifiedOn differ. With daysAgo subtracted from now, O1 (2 days) is
            // older than O2 (1 day), and O3 (0 days) is the newest.
            CustomerOrder Cart(string number, Guid? approverId, int daysAgo) => this.Saved(new CustomerOrder { OrderNumber = number + this.key, Status = "AwaitingApproval", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, InitiatedByUserProfileId = buyer.Id, ApproverUserProfileId = approverId, OrderDate = DateTimeOffset.Now, ModifiedOn = DateTimeOffset.Now.AddDays(-daysAgo) });
            var older = Cart("O1", approver.Id, 2);
            var newer = Cart("O2", approver.Id, 1);
            // O3 is the newest cart awaiting approval but has no approver, so its absence shows
            // that the list filters by approver as well as by status.
            Cart("O3", null, 0);

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.UserProfile).Returns(approver);
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = approver.Id, UserName = approver.UserName });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            // The cart service reaches the site context through this locator mock, so from here on
            // it sees the approver as signed in on this website.
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);

            // A page size of 10 holds both expected carts on a single page.
            var result = TestDatabase.Locator.GetInstance<ICartService>().GetCartCollection(new GetCartCollectionParameter { Status = "AwaitingApproval", PageSize = 10 });

            Assert.True(result.ResultCode == Jalnotec.Core.Services.ResultCode.Success, result.SubCode + " " + result.Message);
            // Newer comes before older because ModifiedOn sorts descending, and O3 is left out.
            Assert.Equal(new[] { newer.Id, older.Id }, result.Carts.Select(o => o.Id).ToArray());
        }

        /// <summary>
        /// The cart's approval step (004's SetRequiresApproval, with the container's account and budget pipelines):
        /// a Buyer1's cart always waits for general approval; a Buyer2's only when its total is over what is
        /// left of the bill-to's budget for the current period (enforced per customer, budgets on).
        /// </summary>
        [Fact]
        public void ABuyer1sCart_WaitsForApproval_AndABuyer2sOnlyOverTheCustomersBudget()
        {
            var now = DateTimeOffset.Now;
            // Budgets are enforced per customer; this test's currency code uses key characters
            // 3–5.
            var billTo = this.Saved(new Customer { CustomerNumber = "B" + this.key, CompanyName = "Budget Co", IsBillTo = true, IsActive = true, BudgetEnforcementLevel = "Customer", Currency = new Currency { CurrencyCode = this.key.Substring(3, 3), Description = "Budget dollars", CurrencySymbol = "$" } });
            // Period 1 starts on 1 January of the current year in the local offset, so now falls
            // on or after it.
            this.Saved(new BudgetCalendar { CustomerId = billTo.Id, FiscalYear = now.Year, Period1StartDate = new DateTimeOffset(now.Year, 1, 1, 0, 0, 0, now.Offset) });
            // A budget of 100 for period 1: a total of 190 goes over it and a total of 90 stays
            // under.
            this.Saved(new CustomerBudget { CustomerId = billTo.Id, FiscalYear = now.Year, Period1Budget = 100 });
            var buyer = this.Saved(new UserProfile { UserName = "buyer" + this.key, FirstName = "Bob", LastName = "B", Email = "bob@example.com" });
            // Mock.Of with this predicate sets both settings to true.
            var settings = Mock.Of<BudgetsAndOrderApprovalSettings>(o => o.BudgetManagementEnabled && o.BudgetsFromOnlineOnly);
            // The step is built directly; each Lazy resolves its service from the locator only
            // when the step first uses it.
            var step = new SetRequiresApproval(
                new Lazy<ITranslationLocalizer>(() => TestDatabase.Locator.GetInstance<ITranslationLocalizer>()),
                new Lazy<IBudgetPipeline>(() => TestDatabase.Locator.GetInstance<IBudgetPipeline>()),
                new Lazy<ICustomerOrderUtilities>(() => TestDatabase.Locator.GetInstance<ICustomerOrderUtilities>()),
                new Lazy<IAccountPipeline>(() => TestDatabase.Locator.GetInstance<IAccountPipeline>()),
                settings);
            // Each call makes a fresh site context in which the buyer holds only the given role.
            // It then runs the step on an unsaved cart with a new Id and an empty parameter.
            GetCartResult Cart(string role, decimal total)
            {
                var siteContext = new Mock<ISiteContext>();
                siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
                siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
                siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = buyer.Id, UserName = buyer.UserName });
                // IsUserInRole answers true only for the role passed to Cart, for example "Buyer2"
                // but not "Buyer1".
                siteContext.Setup(o => o.IsUserInRole(It.IsAny<string>())).Returns<string>(o => o == role);
                siteContext.Setup(o => o.BillTo).Returns(billTo);
                Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
                // The cart's total is its other charges alone.
                var cart = new CustomerOrder { Id = Guid.NewGuid(), Customer = billTo, ShipTo = billTo, OtherCharges = total };
                return step.Execute(TestDatabase.UnitOfWork(), new GetCartParameter(), new GetCartResult { Cart = cart });
            }

            // Buyer1 with a total of 10, well within budget, so any approval needed here comes
            // from the role alone.
            var general = Cart("Buyer1", 10);
            // Buyer2 with a total of 190 against 100 left in the budget.
            var overBudget = Cart("Buyer2", 190);
            // Buyer2 with a total of 90, under 100, so no approval is expected.
            var withinBudget = Cart("Buyer2", 90);

            // The message is shown on failure to explain why the over-budget cart was not flagged.
            Assert.True(general.RequiresApproval && overBudget.RequiresApproval, overBudget.Message);
            Assert.Equal(new[] { "General Approval", "Over Budget" }, new[] { general.ApproverReason, overBudget.ApproverReason });
            Assert.False(withinBudget.RequiresApproval);
        }

        /// <summary>
        /// An approver reopens a cart awaiting approval as a cart (004's ChangeStatusToCart, pricing updated on
        /// approval): its line is priced anew at the product's list price, and the order total with it.
        /// </summary>
        [Fact]
        public void AnApproverReopeningACart_WithPricingUpdatedOnApproval_GetsItsTotalRepriced()
        {
            var website = this.Saved(new Website { Name = "Reprice " + this.key, DomainName = "r" + this.key + ".example", Theme = new Theme { Name = "Reprice " + this.key } });
            // Reuses the database's default currency if one exists, otherwise saves USD as the
            // default.
            var currency = TestDatabase.UnitOfWork().GetRepository<Currency>().GetTable().FirstOrDefault(o => o.IsDefault) ?? this.Saved(new Currency { CurrencyCode = "USD", Description = "US Dollar", CurrencySymbol = "$", IsDefault = true });
            // Cached currency lookups return only this currency, marked as the default.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Currency, CurrencyDto>()).Returns(new[] { new CurrencyDto { Id = currency.Id, IsDefault = true, CurrencyCode = currency.CurrencyCode } });
            var approver = this.Saved(new UserProfile { UserName = "reapprover" + this.key, FirstName = "Ann", LastName = "A", Email = "ann@example.com" });
            var billTo = this.Saved(new Customer { CustomerNumber = "R" + this.key, CompanyName = "Repricing Co", IsBillTo = true, IsActive = true, CurrencyId = currency.Id });
            // A list price of 12.5; ActivateOn a day in the past makes the product active when
            // pricing runs.
            var product = this.Saved(new Product { Name = "R" + this.key, ErpNumber = "R" + this.key, UrlSegment = "r" + this.key, UnitOfMeasure = "EA", BasicListPrice = 12.5m, ActivateOn = DateTimeOffset.Now.AddDays(-1) });
            // Priced a moment ago at 10 a piece: 2 for 20.
            var cart = new CustomerOrder { OrderNumber = "R" + this.key, Status = "AwaitingApproval", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, CurrencyId = currency.Id, ApproverUserProfileId = approver.Id, OrderDate = DateTimeOffset.Now, LastPricingOn = DateTimeOffset.Now, OrderTotal = 20 };
            // The line as last priced: 2 × 10 = 20. Repricing at the list price should give 2 ×
            // 12.5 = 25.
            cart.OrderLines.Add(new OrderLine { ProductId = product.Id, WebsiteId = website.Id, Line = 1, QtyOrdered = 2, UnitOfMeasure = "EA", UnitListPrice = 10, UnitRegularPrice = 10, UnitNetPrice = 10, TotalRegularPrice = 20, TotalNetPrice = 20, CreatedOn = DateTimeOffset.Now });
            this.Saved(cart);
            // The settings cached before this website hold none of its values.
            TestDatabase.Locator.GetInstance<Jalnotec.Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().ClearCache();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.CurrencyDto).Returns(new CurrencyDto { Id = currency.Id, CurrencyCode = currency.CurrencyCode });
            siteContext.Setup(o => o.UserProfile).Returns(approver);
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = approver.Id, UserName = approver.UserName });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.ShipTo).Returns(billTo);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The cart is read through the same unit of work that is passed to the step, so the
            // assertions check the entity the step changed.
            var reopened = unitOfWork.GetRepository<CustomerOrder>().Get(cart.Id);
            // UpdatePricingOnApproval is set to true, which should send the reopened cart through
            // the pricing pipeline; the cookie manager is a bare mock.
            var step = new ChangeStatusToCart(
                Mock.Of<BudgetsAndOrderApprovalSettings>(o => o.UpdatePricingOnApproval),
                new Lazy<ICustomerService>(() => TestDatabase.Locator.GetInstance<ICustomerService>()),
                new Lazy<IPricingPipeline>(() => TestDatabase.Locator.GetInstance<IPricingPipeline>()),
                new Lazy<ICookieManager>(() => Mock.Of<ICookieManager>()),
                new Lazy<ICustomerOrderUtilities>(() => TestDatabase.Locator.GetInstance<ICustomerOrderUtilities>()));

            // Status "Cart" asks the step to move the awaiting cart back to a cart.
            var result = step.Execute(unitOfWork, new UpdateCartParameter { Status = "Cart" }, new UpdateCartResult { GetCartResult = new GetCartResult { Cart = reopened } });

            Assert.True(result.ResultCode == Jalnotec.Core.Services.ResultCode.Success, result.SubCode + " " + result.Message);
            // 2 × 12.5 = 25, replacing the earlier line total of 20.
            Assert.Equal(25m, reopened.OrderLines.Single().TotalNetPrice);
            Assert.Equal(25m, reopened.OrderTotal);
        }

        /// <summary>
        /// The budget review's period rows (048's CalculateVariance): a period starts on the day its calendar
        /// names, whatever offset that start was stored with.
        /// </summary>
        [Fact]
        public void TheBudgetReview_StartsAPeriodOnTheDayOfItsCalendar()
        {
            // At an offset of +14 hours, this start is 10:00 on 31 December 2025 in UTC, the day
            // before the date the calendar names.
            var calendar = new BudgetCalendar { FiscalYear = 2026, Period1StartDate = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.FromHours(14)) };

            // No customer and fiscal year 2026; the result carries only the calendar, so only
            // CalculateVariance's own work is tested.
            var result = new CalculateVariance().Execute(TestDatabase.UnitOfWork(), new GetCustomerBudgetReviewParameter(null, 2026), new GetCustomerBudgetReviewResult { BudgetCalendar = calendar });

            // Period 1 must start on 1 January 2026, the calendar's own day, and not on the UTC
            // date.
            Assert.Equal(new DateTime(2026, 1, 1), result.CustomerBudgetReviewDtos.Single(o => o.Period == 1).StartDate);
        }
    }
}
