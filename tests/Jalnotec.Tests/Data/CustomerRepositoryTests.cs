/*
 * Checks how the customer repository picks a user's default bill-to and ship-to among what its
 * pipeline offers. It also counts a salesperson's bill-tos and stores missing address-field
 * defaults. The first two tests use a pipeline mock and a shared data provider mock that User
 * fills with profiles by ID. The last two tests write unique rows to the shared TestDatabase and
 * read them back through fresh units of work.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Parameters;
    using Jalnotec.Data.Repositories.Pipelines.CustomerRepositoryPipeline.Results;
    using Moq;
    using Xunit;

    /// <summary>
    /// How the customer repository picks a user's default bill-to and ship-to among those its
    /// pipeline makes available.
    /// </summary>
    public class CustomerRepositoryTests
    {
        /// <summary>
        /// Bill-to A has the lower customer number, but the pipeline lists it after B, so any
        /// choice of A must come from ordering, not list position.
        /// </summary>
        private readonly Customer billToA = new Customer { Id = Guid.NewGuid(), CustomerNumber = "A", IsBillTo = true };

        private readonly Customer billToB = new Customer { Id = Guid.NewGuid(), CustomerNumber = "B", IsBillTo = true };

        /// <summary>
        /// This is shared by the whole test instance; each User call adds a GetById setup for a new
        /// profile ID.
        /// </summary>
        private readonly Mock<IDataProvider> dataProvider = new Mock<IDataProvider>();

        /// <summary>
        /// The bill-tos are fixed as B then A, and the ship-tos are whatever the test passes, in
        /// the given order.
        /// </summary>
        private CustomerRepository Repository(params Customer[] shipTos)
        {
            var pipeline = new Mock<ICustomerRepositoryPipeline>();
            pipeline.Setup(o => o.GetAvailableBillTos(It.IsAny<GetAvailableBillTosParameter>()))
                    .Returns(new GetAvailableBillTosResult { AvailableBillTos = new[] { this.billToB, this.billToA }.AsQueryable() });
            pipeline.Setup(o => o.GetAvailableShipTos(It.IsAny<GetAvailableShipTosParameter>()))
                    .Returns(new GetAvailableShipTosResult { AvailableShipTos = shipTos.AsQueryable() });
            return new CustomerRepository(pipeline.Object) { DataProvider = this.dataProvider.Object };
        }

        /// <summary>
        /// DefaultCustomerId mirrors the customer's ID, or is null when there is no default
        /// customer.
        /// </summary>
        private Guid User(Customer defaultCustomer)
        {
            var user = new UserProfile { Id = Guid.NewGuid(), DefaultCustomer = defaultCustomer, DefaultCustomerId = defaultCustomer?.Id };
            this.dataProvider.Setup(o => o.GetById<UserProfile>(user.Id)).Returns(user);
            return user.Id;
        }

        [Fact]
        public void GetDefaultBillTo_IsTheDefaultCustomersParent_ElseTheLowestNumber()
        {
            var website = Mock.Of<IWebsite>();
            var repository = this.Repository();

            // The default customer is a ship-to whose parent is B, so B is chosen.
            Assert.Same(this.billToB, repository.GetDefaultBillTo(website, this.User(new Customer { Id = Guid.NewGuid(), ParentId = this.billToB.Id })));
            // The default customer carries B's ID and is both a bill-to and a ship-to. The
            // available B instance is returned, not the profile's own object.
            Assert.Same(this.billToB, repository.GetDefaultBillTo(website, this.User(new Customer { Id = this.billToB.Id, IsBillTo = true, IsShipTo = true })));
            // The same ID without IsShipTo set is not taken; the choice falls back to A, the
            // lowest customer number.
            Assert.Same(this.billToA, repository.GetDefaultBillTo(website, this.User(new Customer { Id = this.billToB.Id, IsBillTo = true })));
            // With no default customer the lowest customer number, A, is chosen.
            Assert.Same(this.billToA, repository.GetDefaultBillTo(website, this.User(null)));
        }

        [Fact]
        public void GetDefaultShipTo_IsTheUsersDefaultIfAvailable_ElseTheFirstBySequence_NeverADropShip()
        {
            // The drop ship has the lowest sequence, "0", but is never chosen. Second is listed
            // before first so that the choice has to come from sorting by sequence.
            var dropShip = new Customer { Id = Guid.NewGuid(), CustomerSequence = "0", IsDropShip = true };
            var second = new Customer { Id = Guid.NewGuid(), CustomerSequence = "2" };
            var first = new Customer { Id = Guid.NewGuid(), CustomerSequence = "1" };
            var repository = this.Repository(dropShip, second, first);

            // The user's default ship-to is available, so it wins over the lower sequence.
            Assert.Same(second, repository.GetDefaultShipTo(this.billToA, this.User(second), Guid.NewGuid()));
            // A drop-ship default is passed over in favor of the first non-drop-ship by sequence,
            // "1".
            Assert.Same(first, repository.GetDefaultShipTo(this.billToA, this.User(dropShip), Guid.NewGuid()));
            Assert.Same(first, repository.GetDefaultShipTo(this.billToA, this.User(null), Guid.NewGuid()));
            // Without a bill-to there is no ship-to at all.
            Assert.Null(repository.GetDefaultShipTo(null, this.User(second), Guid.NewGuid()));
        }

        [Fact]
        public void GetAvailableBillToCount_OfASalesperson_CountsOnlyTheActiveBillTosTheyArePrimaryFor()
        {
            // A random eight-character suffix keeps the names and numbers unique across runs
            // against the shared database.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var user = new UserProfile { UserName = "rep" + key, FirstName = "Rita", LastName = "Rep", Email = key + "@example.com" };
            unitOfWork.GetRepository<UserProfile>().Insert(user);
            // Saved before the salesperson row refers to user.Id.
            unitOfWork.Save();
            var rep = new Salesperson { SalespersonNumber = "R" + key, Name = "Rita Rep", UserProfileId = user.Id };
            unitOfWork.GetRepository<Salesperson>().Insert(rep);
            unitOfWork.Save();
            // The three customers are an active bill-to, an inactive bill-to and an active
            // ship-to, all with the same primary salesperson. Only the first should be counted.
            foreach (var customer in new[] { new Customer { CustomerNumber = "A" + key, IsBillTo = true, IsActive = true }, new Customer { CustomerNumber = "I" + key, IsBillTo = true, IsActive = false }, new Customer { CustomerNumber = "S" + key, IsShipTo = true, IsActive = true } })
            {
                customer.PrimarySalespersonId = rep.Id;
                unitOfWork.GetRepository<Customer>().Insert(customer);
            }

            unitOfWork.Save();

            // A fresh unit of work reads back from the database; the expected count of 1 leaves
            // out the inactive bill-to and the ship-to.
            Assert.Equal(1, TestDatabase.UnitOfWork().GetTypedRepository<ICustomerRepository>().GetAvailableBillToCount(new Website(), user));
        }

        /// <summary>The bill-to address fields (api/v1/websites/current/addressfields) of a site whose cached list lacks them.</summary>
        [Fact]
        public void GetCachedBillToAddressFields_StoresASitesMissingDefaultsOnce_ThoughTheCacheStillLacksThem()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var website = new Website { Name = "Fields " + key, DomainName = key + ".example", Theme = new Theme { Name = "Fields " + key } };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.Save();
            // The cached list is empty on every call, so each call finds the site's fields
            // missing.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<BillToAddressField, BillToAddressFieldDto>()).Returns(new BillToAddressFieldDto[0]);
            try
            {
                TestDatabase.UnitOfWork().GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(website.Id);
                TestDatabase.UnitOfWork().GetTypedRepository<IBillToAddressFieldRepository>().GetCachedBillToAddressFieldsForWebsite(website.Id);
            }
            finally
            {
                // The shared CacheManager mock is reset even when a call throws, so other tests do
                // not see the empty list.
                TestDatabase.CacheManager.Reset();
            }

            // After two calls there is still only one Address1 row for the site, so the second
            // call does not insert duplicates.
            Assert.Equal(1, TestDatabase.UnitOfWork().GetRepository<BillToAddressField>().GetTable().Count(o => o.WebsiteId == website.Id && o.FieldName == "Address1"));
        }
    }
}
