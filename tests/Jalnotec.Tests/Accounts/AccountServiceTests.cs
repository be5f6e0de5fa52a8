/*
 * Drives the container's account service and account pipeline against the shared test database.
 * Each test inserts its own customers and users and saves them before calling the code under test.
 * A random key is appended to their names, so they never clash with rows left by other tests or
 * runs. The service learns who is calling from the site context, which the container's
 * NonHttpSiteContextService hands out. Accounts and the NotFound test point that mock's
 * GetSiteContext at a mocked context, and Dispose resets it after every test so no setup carries
 * into the next.
 */
namespace Jalnotec.Tests.Accounts
{
    using System;
    using System.Linq;
    using Jalnotec.Account.Services;
    using Jalnotec.Account.Services.Parameters;
    using Jalnotec.Account.Services.Pipelines;
    using Jalnotec.Account.Services.Pipelines.Parameters;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The account service as the container builds it (048's chain), on the test database: the account
    /// list (GET api/v1/accounts) holds the bill-to's users for its administrator, and only the caller for
    /// another user.
    /// </summary>
    public class AccountServiceTests : IDisposable
    {
        /// <summary>
        /// Ten hex characters of a new GUID; xUnit makes a new instance for each test, so each
        /// test's user names, emails and customer numbers get their own suffix.
        /// </summary>
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose() => SiteContextService().Reset();

        /// <summary>
        /// The code relies on the locator's instance under this name being a Moq mock: Mock.Get
        /// returns the mock behind it, so the tests can set it up and reset it.
        /// </summary>
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        /// <summary>
        /// Only the given role answers true from IsUserInRole; the loose mock gives false for any
        /// other role. Results are sorted by user name, so with the shared key suffix the admin
        /// user comes before the buyer, and the tests can compare fixed arrays.
        /// </summary>
        private static string[] Accounts(UserProfile user, Customer billTo, string role, bool isAdministration = false)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id, UserName = user.UserName });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.IsUserInRole(role)).Returns(true);
            // A new GetSiteContext setup overrides the one from an earlier call in the same test,
            // so each call sees its own user and role.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            var result = TestDatabase.Locator.GetInstance<IAccountService>().GetAccountCollection(new GetAccountCollectionParameter { PageSize = 10, IsAdministration = isAdministration });
            return result.GetAccountResults.Select(o => o.UserProfile.UserName).OrderBy(o => o).ToArray();
        }

        private UserProfile User(string name, Customer billTo)
        {
            var user = new UserProfile { UserName = name + this.key, FirstName = name, LastName = "A", Email = name + this.key + "@example.com" };
            // Adding the bill-to before the insert makes the save store the user's link to it
            // along with the user.
            user.Customers.Add(billTo);
            return user;
        }

        [Fact]
        public void TheAccountList_HoldsTheBillTosUsersForItsAdministrator_AndOnlyTheCallerForABuyer()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = new Customer { CustomerNumber = "A" + this.key, IsBillTo = true, IsActive = true };
            unitOfWork.DataProvider.Insert(billTo);
            var admin = this.User("admin", billTo);
            var buyer = this.User("buyer", billTo);
            unitOfWork.DataProvider.Insert(admin);
            unitOfWork.DataProvider.Insert(buyer);
            unitOfWork.Save();

            Assert.Equal(new[] { admin.UserName, buyer.UserName }, Accounts(admin, billTo, "Administrator"));
            Assert.Equal(new[] { buyer.UserName }, Accounts(buyer, billTo, "Buyer1"));

            // The user administration (?expand=administration) lists each user once.
            Assert.Equal(new[] { admin.UserName, buyer.UserName }, Accounts(admin, billTo, "Administrator", true));
        }

        /// <summary>The account list (GET api/v1/accounts) of a user with no bill-to in the session is NotFound.</summary>
        [Fact]
        public void TheAccountList_OfAUserWithNoCurrentBillTo_IsNotFound()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // No customer is linked and the context's BillTo is never set up, so the loose mock
            // returns null for it.
            var admin = new UserProfile { UserName = "nobillto" + this.key, FirstName = "No", LastName = "A", Email = "nobillto" + this.key + "@example.com" };
            unitOfWork.DataProvider.Insert(admin);
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = admin.Id, UserName = admin.UserName });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.IsUserInRole("Administrator")).Returns(true);
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);

            var result = TestDatabase.Locator.GetInstance<IAccountService>().GetAccountCollection(new GetAccountCollectionParameter { PageSize = 10 });

            Assert.Equal(SubCode.NotFound, result.SubCode);
        }

        /// <summary>
        /// Unassigning a ship-to from a user (PATCH api/v1/accounts/{id}/shiptos with assign false) runs the
        /// account pipeline's UnassignCustomer: the user's link to it is gone once saved.
        /// </summary>
        [Fact]
        public void UnassigningAShipTo_RemovesTheUsersLinkToIt()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            var billTo = new Customer { CustomerNumber = "U" + this.key, IsBillTo = true, IsActive = true };
            // Same customer number as the bill-to but with its own sequence, and flagged as a
            // ship-to; the user is linked to both.
            var shipTo = new Customer { CustomerNumber = "U" + this.key, CustomerSequence = "002", IsShipTo = true, IsActive = true };
            unitOfWork.DataProvider.Insert(billTo);
            unitOfWork.DataProvider.Insert(shipTo);
            var user = this.User("ship", billTo);
            user.Customers.Add(shipTo);
            unitOfWork.DataProvider.Insert(user);
            unitOfWork.Save();

            TestDatabase.Locator.GetInstance<IAccountPipeline>().UnassignCustomer(new UnassignCustomerParameter(user, shipTo));
            // The pipeline's change is written only by this save. The check below queries
            // customers by their linked users through TestDatabase.UnitOfWork() rather than
            // reading user.Customers, so only the bill-to's Id should remain.
            unitOfWork.Save();

            Assert.Equal(new[] { billTo.Id }, TestDatabase.UnitOfWork().GetRepository<Customer>().GetTable().Where(o => o.UserProfiles.Any(u => u.Id == user.Id)).Select(o => o.Id).ToArray());
        }
    }
}
