/*
 * Each test builds a bill-to, a buyer, a cart order and a punch-out session in the test database.
 * It then makes an HttpContext by hand and runs the page filters that the hierarchical generic
 * type locator finds for a page type. The first test calls the budget and checkout-address filters
 * directly: without a PunchOutSessionId cookie both return null, and with it the budget page is
 * refused and the address page is redirected. The second test runs every address-page filter in
 * the locator's order and keeps the first result that is not null. HttpContext.Current is set by
 * each test and cleared in Dispose.
 */
namespace Jalnotec.Tests.PunchOut
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using Jalnotec.Budget.Content;
    using Jalnotec.Cart.Content;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content;
    using Xunit;

    /// <summary>
    /// 048's punch-out page filters, found for a page's type as the content helper finds them: during a punch-out
    /// session (its id in the PunchOutSessionId cookie) the budget page is refused and the checkout's address page
    /// sends the buyer to the PO requisition; with no session both pages open.
    /// </summary>
    public class PunchOutPageFiltersTests : IDisposable
    {
        [Fact]
        public void APunchOutSession_RefusesTheBudgetPage_AndSendsTheAddressPageToTheRequisition()
        {
            // Ten hex characters of a GUID make this run's names, numbers and domain unique, so
            // its rows do not clash with rows already in the test database.
            var key = Guid.NewGuid().ToString("N").Substring(0, 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Filters " + key, DomainName = key + ".example", Theme = new Theme { Name = "Filters " + key } };
            // The currency code is "PO" plus the key's first character; a key starting "3f" gives
            // "PO3".
            var currency = new Currency { CurrencyCode = "PO" + key.Substring(0, 1), Description = "Punch-out", CurrencySymbol = "$" };
            var billTo = new Customer { CustomerNumber = key, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            var buyer = new UserProfile { UserName = key, FirstName = "Pat", LastName = "Buyer", Email = key + "@example.com" };
            unitOfWork.DataProvider.Insert(website);
            unitOfWork.DataProvider.Insert(currency);
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.DataProvider.Insert(buyer);
            // The order below is built from the Id values of these rows after this save, and the
            // session is built from the order's Id after the next save.
            unitOfWork.Save();
            var cart = new CustomerOrder { OrderNumber = key, Status = "Cart", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, CurrencyId = currency.Id, PlacedByUserProfileId = buyer.Id, OrderDate = DateTimeOffset.Now };
            unitOfWork.DataProvider.Insert(cart);
            unitOfWork.Save();
            // The session links the buyer to the cart, and its Id becomes the cookie value further
            // on.
            var session = new PunchOutSession { UserProfileId = buyer.Id, CustomerOrderId = cart.Id };
            unitOfWork.DataProvider.Insert(session);
            unitOfWork.Save();
            var locator = TestDatabase.Locator.GetInstance<IHierarchicalGenericTypeLocator>();
            // OfType picks the one concrete filter out of all IFilter<> instances located for the
            // page type, and Single fails unless exactly one is registered.
            var budgetFilter = locator.LocateInstancesFor(typeof(BudgetPage), typeof(IFilter<>)).OfType<Jalnotec.PunchOut.Content.BudgetPageDisallowFilter>().Single();
            var addressFilter = locator.LocateInstancesFor(typeof(CheckoutAddressPage), typeof(IFilter<>)).OfType<Jalnotec.PunchOut.Content.CheckoutAddressPageFilter>().Single();
            // The request's objects are made before it (Mono reads no configuration inside a request that no host runs).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            // The request's host is the website's domain name.
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{website.DomainName}/MyAccount/Budget", string.Empty), new HttpResponse(new StringWriter()));
            // Each entry of the per-request fallback store is copied into the new context's Items,
            // so what was made outside a request is carried into it.
            foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
            {
                HttpContext.Current.Items[item.Key] = item.Value;
            }

            // No cookie has been set yet, so both filters answer null and both pages open.
            Assert.Null(budgetFilter.Execute(new BudgetPage()));
            Assert.Null(addressFilter.Execute(new CheckoutAddressPage()));

            // The session id goes into the response's cookie collection; the non-null results
            // below show that the filters find it there.
            HttpContext.Current.Response.Cookies.Add(new HttpCookie("PunchOutSessionId", session.Id.ToString()));
            var refused = budgetFilter.Execute(new BudgetPage());
            var sent = addressFilter.Execute(new CheckoutAddressPage());

            // A refusal hides the link and sets a replacement action. The address filter's
            // replacement must be a RedirectResult, or the cast below throws.
            Assert.False(refused.DisplayLink);
            Assert.NotNull(refused.ReplacementAction);
            Assert.Equal("/api/v1/punchOut/porequisition", ((RedirectResult)sent.ReplacementAction).Url);
        }

        /// <summary>The address page's filters in the content helper's order, the first that answers deciding: a punch-out buyer goes to the PO requisition, not home.</summary>
        [Fact]
        public void APunchOutSession_TheFirstAddressPageFilterThatAnswers_SendsTheBuyerToTheRequisition()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = new Customer { CustomerNumber = key, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            // The customer, website, currency and user are attached through navigation properties,
            // not inserted one by one, and the single insert of the session below carries them.
            var cart = new CustomerOrder { OrderNumber = key, Status = "Cart", Type = "Order", Customer = billTo, ShipTo = billTo, Website = new Website { Name = "Filters " + key, DomainName = key + ".example", Theme = new Theme { Name = "Filters " + key } }, Currency = new Currency { CurrencyCode = "PO" + key.Substring(0, 1), Description = "Punch-out", CurrencySymbol = "$" }, OrderDate = DateTimeOffset.Now };
            var session = new PunchOutSession { UserProfile = new UserProfile { UserName = key, FirstName = "Pat", LastName = "Buyer", Email = key + "@example.com" }, CustomerOrder = cart };
            unitOfWork.DataProvider.Insert(session);
            unitOfWork.Save();
            // ToList keeps every filter located for CheckoutAddressPage in the locator's order.
            var filters = TestDatabase.Locator.GetInstance<IHierarchicalGenericTypeLocator>().LocateInstancesFor(typeof(CheckoutAddressPage), typeof(IFilter<>)).ToList();
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            HttpContext.Current = new HttpContext(new HttpRequest(string.Empty, $"http://{key}.example/Checkout/Addresses", string.Empty), new HttpResponse(new StringWriter()));
            foreach (var item in FallBackCache.PerRequestLifetimeManagerFallBackLifetime)
            {
                HttpContext.Current.Items[item.Key] = item.Value;
            }

            HttpContext.Current.Response.Cookies.Add(new HttpCookie("PunchOutSessionId", session.Id.ToString()));
            // Each filter's public Execute is invoked by reflection on a new page. Select is lazy,
            // so First stops at the first filter that returns a FilterResult and runs none after
            // it; it throws if every filter returns null.
            var first = filters.Select(o => o.GetType().GetMethod("Execute").Invoke(o, new object[] { new CheckoutAddressPage() }) as FilterResult).First(o => o != null);

            // The ?. yields null instead of throwing when the replacement is not a RedirectResult,
            // so the assertion then fails on the URL.
            Assert.Equal("/api/v1/punchOut/porequisition", (first.ReplacementAction as RedirectResult)?.Url);
        }

        public void Dispose()
        {
            // Clearing HttpContext.Current keeps the next test from inheriting this request and
            // its cookie.
            HttpContext.Current = null;
        }
    }
}
