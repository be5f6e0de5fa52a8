/*
 * Tests repository query methods with no database. Over gives a repository a mocked data provider
 * whose queries are LINQ to Objects over the rows passed in, so each test lists its rows and
 * checks which ones the method picks. The last test uses a bare mock to check the type guard on
 * inserting.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// Repositories over an in-memory source: the data provider's queries are plain lists.
    /// </summary>
    public class RepositoryTests
    {
        /// <summary>
        /// Every row goes to every query, filtered by OfType, so one argument list can mix entity
        /// types. The repository is returned so that building and setup fit in one expression.
        /// </summary>
        private static T Over<T>(T repository, params object[] rows)
            where T : IRepository
        {
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.LinqQuery<SystemList>()).Returns(rows.OfType<SystemList>().AsQueryable());
            dataProvider.Setup(o => o.LinqQuery<EmailMessage>()).Returns(rows.OfType<EmailMessage>().AsQueryable());
            // Node is set up only on the no-tracking query, which is the one the page repository's
            // lookup is expected to use.
            dataProvider.Setup(o => o.LinqQueryAsNoTracking<Node>()).Returns(rows.OfType<Node>().AsQueryable());
            repository.DataProvider = dataProvider.Object;
            return repository;
        }

        [Fact]
        public void GetActiveSystemListValues_LeavesOutDeactivatedListsAndValues_InNameOrder()
        {
            var now = DateTimeProvider.Current.Now;
            var list = new SystemList { Name = "Colors" };
            list.Values.Add(new SystemListValue { Name = "Red" });
            // Blue deactivates tomorrow, so it still counts; Green deactivated yesterday and is
            // left out. The result is Blue then Red, in name order rather than insertion order.
            list.Values.Add(new SystemListValue { Name = "Blue", DeactivateOn = now.AddDays(1) });
            list.Values.Add(new SystemListValue { Name = "Green", DeactivateOn = now.AddDays(-1) });
            // A deactivated list hides its values, even though Small has no deactivation date.
            var ended = new SystemList { Name = "Sizes", DeactivateOn = now.AddDays(-1) };
            ended.Values.Add(new SystemListValue { Name = "Small" });

            var repository = Over(new SystemListRepository(), list, ended);

            Assert.Equal(new[] { "Blue", "Red" }, repository.GetActiveSystemListValues("Colors").Select(o => o.Name));
            Assert.Empty(repository.GetActiveSystemListValues("Sizes"));
            // An unknown list name gives an empty result rather than an exception.
            Assert.Empty(repository.GetActiveSystemListValues("Unknown"));
        }

        [Fact]
        public void GetLastSentEmailMessage_IsTheNewestWithThatSubjectToThatAddress()
        {
            EmailMessage Message(string subject, string to, int daysAgo)
            {
                var message = new EmailMessage { Subject = subject, SentDate = DateTimeOffset.Now.AddDays(-daysAgo) };
                message.EmailMessageAddresses.Add(new EmailMessageAddress { EmailAddress = to });
                return message;
            }

            var newest = Message("Order", "a@x.test", 1);
            // The three-day-old message matches but is older. The messages sent today are newer
            // but go to another address or carry another subject, so the one sent one day ago is
            // expected.
            var repository = Over(new EmailMessageRepository(), Message("Order", "a@x.test", 3), newest, Message("Order", "b@x.test", 0), Message("Quote", "a@x.test", 0));

            Assert.Same(newest, repository.GetLastSentEmailMessage("a@x.test", "Order"));
            Assert.Null(repository.GetLastSentEmailMessage("c@x.test", "Order"));
        }

        [Fact]
        public void GetHomeNodeId_IsTheWebsitesHomePage_AndThrowsWithoutOne()
        {
            var websiteId = Guid.NewGuid();
            var home = new Node { Id = Guid.NewGuid(), WebsiteId = websiteId, Type = "HomePage" };
            var repository = Over(new PageRepository(), new Node { Id = Guid.NewGuid(), WebsiteId = websiteId, Type = "Page" }, new Node { Id = Guid.NewGuid(), WebsiteId = Guid.NewGuid(), Type = "HomePage" }, home);

            Assert.Equal(home.Id, repository.GetHomeNodeId(websiteId));
            // A website with no home page throws rather than returning an empty id.
            Assert.Throws<InvalidOperationException>(() => repository.GetHomeNodeId(Guid.NewGuid()));
        }

        [Fact]
        public void InsertAsBusinessObject_RefusesAnotherEntityType()
        {
            var dataProvider = new Mock<IDataProvider>();
            var repository = new Repository<Node> { DataProvider = dataProvider.Object };

            Assert.Throws<ArgumentException>(() => repository.InsertAsBusinessObject(new Affiliate()));
            // The refused call must never reach the provider's Insert.
            dataProvider.Verify(o => o.Insert(It.IsAny<Node>()), Times.Never);

            var node = new Node();
            repository.InsertAsBusinessObject(node);
            dataProvider.Verify(o => o.Insert(node));
        }
    }
}
