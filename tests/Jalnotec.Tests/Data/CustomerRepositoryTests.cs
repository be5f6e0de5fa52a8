namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Repositories;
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
        private readonly Customer billToA = new Customer { Id = Guid.NewGuid(), CustomerNumber = "A", IsBillTo = true };

        private readonly Customer billToB = new Customer { Id = Guid.NewGuid(), CustomerNumber = "B", IsBillTo = true };

        private readonly Mock<IDataProvider> dataProvider = new Mock<IDataProvider>();

        private CustomerRepository Repository(params Customer[] shipTos)
        {
            var pipeline = new Mock<ICustomerRepositoryPipeline>();
            pipeline.Setup(o => o.GetAvailableBillTos(It.IsAny<GetAvailableBillTosParameter>()))
                    .Returns(new GetAvailableBillTosResult { AvailableBillTos = new[] { this.billToB, this.billToA }.AsQueryable() });
            pipeline.Setup(o => o.GetAvailableShipTos(It.IsAny<GetAvailableShipTosParameter>()))
                    .Returns(new GetAvailableShipTosResult { AvailableShipTos = shipTos.AsQueryable() });
            return new CustomerRepository(pipeline.Object) { DataProvider = this.dataProvider.Object };
        }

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

            Assert.Same(this.billToB, repository.GetDefaultBillTo(website, this.User(new Customer { Id = Guid.NewGuid(), ParentId = this.billToB.Id })));
            Assert.Same(this.billToB, repository.GetDefaultBillTo(website, this.User(new Customer { Id = this.billToB.Id, IsBillTo = true, IsShipTo = true })));
            Assert.Same(this.billToA, repository.GetDefaultBillTo(website, this.User(new Customer { Id = this.billToB.Id, IsBillTo = true })));
            Assert.Same(this.billToA, repository.GetDefaultBillTo(website, this.User(null)));
        }

        [Fact]
        public void GetDefaultShipTo_IsTheUsersDefaultIfAvailable_ElseTheFirstBySequence_NeverADropShip()
        {
            var dropShip = new Customer { Id = Guid.NewGuid(), CustomerSequence = "0", IsDropShip = true };
            var second = new Customer { Id = Guid.NewGuid(), CustomerSequence = "2" };
            var first = new Customer { Id = Guid.NewGuid(), CustomerSequence = "1" };
            var repository = this.Repository(dropShip, second, first);

            Assert.Same(second, repository.GetDefaultShipTo(this.billToA, this.User(second), Guid.NewGuid()));
            Assert.Same(first, repository.GetDefaultShipTo(this.billToA, this.User(dropShip), Guid.NewGuid()));
            Assert.Same(first, repository.GetDefaultShipTo(this.billToA, this.User(null), Guid.NewGuid()));
            Assert.Null(repository.GetDefaultShipTo(null, this.User(second), Guid.NewGuid()));
        }
    }
}
