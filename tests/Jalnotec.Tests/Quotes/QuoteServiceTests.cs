namespace Jalnotec.Tests.Quotes
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Context;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Rfq.Services;
    using Jalnotec.Rfq.Services.Parameters;
    using Jalnotec.Tests.Data;
    using Moq;
    using Xunit;

    /// <summary>
    /// The quote service as the container builds it (048's list chain found by the handler factory), on the
    /// test database: a buyer's list holds the open quotes they placed for their bill-to, and a sales rep's
    /// the quotes assigned to them.
    /// </summary>
    public class QuoteServiceTests : IDisposable
    {
        private readonly string key = Guid.NewGuid().ToString("N").Substring(0, 10);

        public void Dispose() => SiteContextService().Reset();

        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        private static IQuoteService SignedIn(UserProfile user, Customer billTo)
        {
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto { Id = Guid.NewGuid() });
            siteContext.Setup(o => o.UserProfileDto).Returns(new UserProfileDto { Id = user.Id });
            siteContext.Setup(o => o.BillTo).Returns(billTo);
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            return TestDatabase.Locator.GetInstance<IQuoteService>();
        }

        private T Saved<T>(T entity)
            where T : EntityBase
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.DataProvider.Insert(entity);
            unitOfWork.Save();
            return entity;
        }

        private UserProfile User(string name) => this.Saved(new UserProfile { UserName = name + this.key, FirstName = name, LastName = "Q", Email = name + this.key + "@example.com" });

        private CustomerOrder Order(string number, string status, UserProfile placedBy, Customer billTo, Website website, Salesperson salesperson = null) =>
            this.Saved(new CustomerOrder { OrderNumber = number + this.key, Status = status, Type = status == "Cart" ? "Order" : "Quote", PlacedByUserProfileId = placedBy.Id, CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, SalespersonId = salesperson?.Id, OrderDate = DateTimeOffset.Now });

        [Fact]
        public void TheQuoteList_HoldsTheBuyersOpenQuotes_AndTheRepsAssignedOnes()
        {
            var website = this.Saved(new Website { Name = "Quotes " + this.key, DomainName = this.key + ".example", Theme = new Theme { Name = "Quotes " + this.key } });
            var billTo = this.Saved(new Customer { CustomerNumber = "Q" + this.key, CompanyName = "Quoting Co", IsBillTo = true, IsActive = true });
            var buyer = this.User("buyer");
            var other = this.User("other");
            var repUser = this.User("rep");
            var rep = this.Saved(new Salesperson { SalespersonNumber = "R" + this.key, Name = "Rita Rep", UserProfileId = repUser.Id });
            var requested = this.Order("Q1", "QuoteRequested", buyer, billTo, website, rep);
            this.Order("Q2", "QuoteRequested", other, billTo, website);
            this.Order("C1", "Cart", buyer, billTo, website, rep);

            // A page size of its own: another test may leave the settings provider answering a default page size of 0.
            var mine = SignedIn(buyer, billTo).GetQuoteCollection(new GetQuoteCollectionParameter { PageSize = 10 });
            Assert.Equal(new[] { requested.Id }, mine.QuoteCollection.Select(o => o.Id).ToArray());

            var assigned = SignedIn(repUser, null).GetQuoteCollection(new GetQuoteCollectionParameter { PageSize = 10 });
            Assert.Equal(new[] { requested.Id }, assigned.QuoteCollection.Select(o => o.Id).ToArray());
        }
    }
}
