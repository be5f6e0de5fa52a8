namespace Jalnotec.Tests.Content
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services.Interfaces;
    using Moq;
    using Unity;
    using Xunit;

    /// <summary>
    /// A website's pages linked to another website's: unlinked into copies of their own, and kept in
    /// step with their source, through the link service the container gives, against the test database.
    /// </summary>
    public class ContentLinkTests : IDisposable
    {
        // The request's objects (kept, outside a request, for the whole thread) are built anew by these tests' child
        // containers with their stand-ins, not taken from an earlier test, and stay out of the later tests.
        public ContentLinkTests() => FallBackCache.Clear();

        /// <summary>
        /// xUnit creates a new instance for each test, so the constructor and Dispose together
        /// clear the cache around every test.
        /// </summary>
        public void Dispose() => FallBackCache.Clear();

        /// <summary>
        /// Inserts a source website and a linked website, each with a theme of its own, and returns
        /// a random base key. The upper bound of int.MaxValue - 10 leaves room for the offsets the
        /// tests add, up to key + 5.
        /// </summary>
        private static (int Key, Website From, Website To) Websites()
        {
            var key = new Random().Next(100000000, int.MaxValue - 10);
            var unitOfWork = TestDatabase.UnitOfWork();
            var from = new Website { Name = "Source " + key, DomainName = key + ".example", Theme = new Theme { Name = "Source " + key } };
            var to = new Website { Name = "Linked " + key, DomainName = key + "-linked.example", Theme = new Theme { Name = "Linked " + key } };
            unitOfWork.DataProvider.Insert(from);
            unitOfWork.DataProvider.Insert(to);
            unitOfWork.Save();
            return (key, from, to);
        }

        [Fact]
        public void CopyAndUnlink_GivesTheLinkedPageACopyOfItsOwn_AndLeavesTheSourcePageAsItWas()
        {
            var (key, from, to) = Websites();
            var unitOfWork = TestDatabase.UnitOfWork();
            var items = unitOfWork.GetRepository<ContentItem>();
            // The source page: content key key, variant key key + 1, sort order 1; its widget
            // below uses key + 2 with ParentKey key.
            items.Insert(new ContentItem { ContentKey = key, VariantKey = key + 1, Path = (key + 1).ToString(), PageContentKey = key, WebsiteId = from.Id, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true, SortOrder = 1, PublishOn = DateTimeOffset.Now.AddDays(-1) });
            items.Insert(new ContentItem { ContentKey = key + 2, ParentKey = key, PageContentKey = key, WebsiteId = from.Id, Class = "RichContent", Zone = "Content", PublishOn = DateTimeOffset.Now.AddDays(-1) });
            // The linked page stands fifth on its own website.
            items.Insert(new ContentItem { ContentKey = key + 3, VariantKey = key + 4, Path = (key + 4).ToString(), PageContentKey = key + 3, LinkedToContentKey = key, WebsiteId = to.Id, Class = "ContentPage", Name = "Page" + key, IsPage = true, IsDefaultVariant = true, SortOrder = 5 });
            unitOfWork.Save();

            // Called with the linked page's variant key (key + 4), not with its content key.
            TestDatabase.Locator.GetInstance<ILinkService>().CopyAndUnlink(key + 4);

            // Every item on the linked website after the call: the page and whatever was copied
            // under it.
            var copies = TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Where(o => o.WebsiteId == to.Id).ToList();
            // There is exactly one page, and it keeps content key key + 3, so the linked page
            // itself is converted rather than replaced by a new page.
            var page = Assert.Single(copies, o => o.IsPage);
            Assert.Equal(key + 3, page.ContentKey);
            Assert.Null(page.LinkedToContentKey);
            Assert.Equal(5, page.SortOrder);
            // The single non-page item is the copied widget, and it belongs to the converted page.
            Assert.Equal(page.ContentKey, Assert.Single(copies, o => !o.IsPage).PageContentKey);
            // The source page's sort order is still 1, so the call changed only the linked side.
            Assert.Equal(1, TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Single(o => o.ContentKey == key).SortOrder);
        }

        [Fact]
        public void SyncLinkedVariants_DeletesTheLinkedCopyOfAVariantNoLongerCurrent()
        {
            var (key, from, to) = Websites();
            var unitOfWork = TestDatabase.UnitOfWork();
            var items = unitOfWork.GetRepository<ContentItem>();
            var yesterday = DateTimeOffset.Now.AddDays(-1);
            // Local helper: a page row whose PageContentKey is its own content key and whose Path
            // is its variant key as text.
            ContentItem Page(int contentKey, int variantKey, Guid websiteId) => new ContentItem { ContentKey = contentKey, VariantKey = variantKey, Path = variantKey.ToString(), PageContentKey = contentKey, WebsiteId = websiteId, Class = "ContentPage", Name = "Page" + key, IsPage = true };
            // The source page has two variants; the second was published, then retracted.
            var first = Page(key, key + 1, from.Id);
            first.IsDefaultVariant = true;
            first.PublishOn = yesterday;
            items.Insert(first);
            // The second variant shares variant key key + 1 with the first but has content key key
            // + 2; it was published an hour before the first.
            var second = Page(key + 2, key + 1, from.Id);
            second.PublishOn = yesterday.AddHours(-1);
            items.Insert(second);
            // Same content key as the second variant, published later and marked retracted, so
            // this row is the second variant's newest state.
            var retracted = Page(key + 2, key + 1, from.Id);
            retracted.PublishOn = yesterday;
            retracted.IsRetracted = true;
            items.Insert(retracted);
            // Each variant has its linked copy on the other website.
            var linkedFirst = Page(key + 3, key + 5, to.Id);
            linkedFirst.LinkedToContentKey = key;
            items.Insert(linkedFirst);
            var linkedSecond = Page(key + 4, key + 5, to.Id);
            linkedSecond.LinkedToContentKey = key + 2;
            items.Insert(linkedSecond);
            unitOfWork.Save();
            // The signed-in content administrator, whom a request's admin context gives.
            var administrator = new AdminUserProfile { Id = Guid.NewGuid(), UserName = "admin_content" };
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentUserProfile).Returns(administrator);
            context.Setup(o => o.CurrentWebsite).Returns(from);
            context.Setup(o => o.IsUserContentAdmin).Returns(true);
            // A child container, so registering the context mock does not change the container
            // other tests resolve from.
            var container = TestDatabase.Locator.GetInstance<IUnityContainer>().CreateChildContainer();
            container.RegisterInstance(context.Object);

            // Called with the source page's variant key (key + 1), which covers both source
            // variants.
            container.Resolve<ILinkService>().SyncLinkedVariants(key + 1, administrator);

            var linked = TestDatabase.UnitOfWork().GetRepository<ContentItem>().GetTableAsNoTracking().Where(o => o.WebsiteId == to.Id).ToList();
            // The first variant is still current, so its linked copy stays unretracted.
            Assert.False(linked.Single(o => o.ContentKey == key + 3).IsRetracted);
            // The retracted source variant's copy (key + 4) is now retracted too.
            Assert.True(linked.Single(o => o.ContentKey == key + 4).IsRetracted);
        }
    }
}
