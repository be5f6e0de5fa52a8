namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services;
    using Jalnotec.Cart.Services.Parameters;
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
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Reset();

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
            var billTo = new Customer { CustomerNumber = "A" + this.key, CompanyName = "Approving Co", IsBillTo = true, IsActive = true, Currency = new Currency { CurrencyCode = this.key.Substring(0, 3), Description = "Approval dollars", CurrencySymbol = "$" } };
            billTo.UserProfiles.Add(approver);
            this.Saved(billTo);
            var buyer = this.Saved(new UserProfile { UserName = "buyer" + this.key, FirstName = "Bob", LastName = "B", Email = "bob@example.com" });
            CustomerOrder Cart(string number, Guid? approverId, int daysAgo) => this.Saved(new CustomerOrder { OrderNumber = number + this.key, Status = "AwaitingApproval", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, InitiatedByUserProfileId = buyer.Id, ApproverUserProfileId = approverId, OrderDate = DateTimeOffset.Now, ModifiedOn = DateTimeOffset.Now.AddDays(-daysAgo) });
            var older = Cart("O1", approver.Id, 2);
            var newer = Cart("O2", approver.Id, 1);
            Cart("O3", null, 0);

            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = website.Id });
            siteContext.Setup(o => o.LanguageDto).Returns(new LanguageDto { Id = Guid.NewGuid(), LanguageCode = "en-us" });
            siteContext.Setup(o => o.UserProfile).Returns(approver);
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = approver.Id, UserName = approver.UserName });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService")).Setup(o => o.GetSiteContext()).Returns(siteContext.Object);

            var result = TestDatabase.Locator.GetInstance<ICartService>().GetCartCollection(new GetCartCollectionParameter { Status = "AwaitingApproval", PageSize = 10 });

            Assert.True(result.ResultCode == Jalnotec.Core.Services.ResultCode.Success, result.SubCode + " " + result.Message);
            Assert.Equal(new[] { newer.Id, older.Id }, result.Carts.Select(o => o.Id).ToArray());
        }
    }
}
