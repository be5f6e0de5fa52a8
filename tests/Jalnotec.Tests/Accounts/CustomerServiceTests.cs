/*
 * Stores a bill-to with two ship-tos, plus a user whose only customer is that bill-to. It then
 * makes the non-HTTP site context answer with that user and bill-to, so the container-built
 * customer service behaves as if that user were signed in. The bill-to list must hold exactly this
 * bill-to, and asking for the second ship-to by id must return it with its own city. Dispose
 * resets the shared site-context mock.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Customers.Services;
    using Jalnotec.Customers.Services.Parameters;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The customer service as the container builds it (048's handler chains), on the test database: a
    /// signed-in user's bill-tos (GET api/v1/billtos) and one of its ship-tos (GET .../shiptos/{id}).
    /// </summary>
    public class CustomerServiceTests : IDisposable
    {
        /// <summary>
        /// Ten hex characters of a GUID keep the customer number, currency code, user name and
        /// email unique to each test instance, so repeated runs in one database do not collide.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose() => SiteContextService().Reset();

        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        /// <summary>
        /// A customer with no parent becomes the bill-to; children share its number and differ by
        /// sequence, so "002" gives a ship-to in "City 002".
        /// </summary>
        private Customer Customer(string sequence, Customer parent) => new Customer
        {
            CustomerNumber = "B" + this.key, CustomerSequence = sequence, ParentId = parent?.Id, IsBillTo = parent == null,
            IsShipTo = true, IsActive = true, City = "City " + sequence
        };

        [Fact]
        public void TheBillToList_HoldsTheUsersBillTo_AndOneShipToIsFoundById()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = this.Customer(string.Empty, null);
            // The bill-to gets a currency whose code is unique to this instance.
            billTo.Currency = new Currency { CurrencyCode = "X" + this.key, Description = "Test", CurrencySymbol = "$" };
            unitOfWork.DataProvider.Insert(billTo);
            // The bill-to is saved before the ship-tos are built, because they copy billTo.Id into
            // ParentId when they are constructed.
            unitOfWork.Save();
            var first = this.Customer("001", billTo);
            var second = this.Customer("002", billTo);
            unitOfWork.DataProvider.Insert(first);
            unitOfWork.DataProvider.Insert(second);
            var user = new UserProfile { UserName = "customer" + this.key, FirstName = "C", LastName = "S", Email = this.key + "@example.com" };
            // The user's only customer is the bill-to, and that bill-to is what the list below
            // must return.
            user.Customers.Add(billTo);
            unitOfWork.DataProvider.Insert(user);
            unitOfWork.Save();

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id });
            siteContext.Setup(o => o.UserProfile).Returns(user);
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            // Until Dispose resets the mock, every GetSiteContext call returns this signed-in
            // context.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var service = TestDatabase.Locator.GetInstance<ICustomerService>();

            var billTos = service.GetBillToCollection(new GetBillToCollectionParameter());
            Assert.Equal(new[] { billTo.Id }, billTos.GetBillToResults.Select(o => o.BillTo.Id).ToArray());
            // TotalCount is 1: the two children have IsBillTo false and are not counted.
            Assert.Equal(1, billTos.TotalCount);

            // The ship-to is asked for under its bill-to's id; choosing the second child shows the
            // lookup is by id and does not simply return the first child.
            var shipTo = service.GetShipTo(new GetShipToParameter { BillToId = billTo.Id, ShipToId = second.Id });
            Assert.Equal(ResultCode.Success, shipTo.ResultCode);
            Assert.Equal("City 002", shipTo.ShipTo.City);
        }
    }
}
