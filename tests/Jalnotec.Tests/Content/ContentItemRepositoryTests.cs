/*
 * Checks how ContentItemRepository finds pages and variants over an in-memory list standing in for
 * the data provider's query. Each test builds a few content items with Page, sets the flags that
 * should exclude them, and calls the lookups. The results show which items are filtered out and
 * how variants are ordered.
 */
namespace Jalnotec.Tests.Content
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// The home page is found as ContentController finds it for the site's root: by name on the
    /// request's website, its default variant first.
    /// </summary>
    public class ContentItemRepositoryTests
    {
        /// <summary>
        /// The website every Page belongs to unless another id is passed.
        /// </summary>
        private static readonly Guid Website = Guid.NewGuid();

        /// <summary>
        /// PageContentKey equals the content key, so each item built here is the root of its own
        /// page.
        /// </summary>
        private static ContentItem Page(int contentKey, int variantKey, string name = "Home", Guid? website = null) =>
            new ContentItem { Id = Guid.NewGuid(), ContentKey = contentKey, VariantKey = variantKey, PageContentKey = contentKey, Name = name, IsPage = true, WebsiteId = website ?? Website };

        private static ContentItemRepository Repository(params ContentItem[] items)
        {
            var dataProvider = new Mock<IDataProvider>();
            // LinqQuery returns the array as an IQueryable, so the repository's queries run in
            // memory with LINQ to Objects.
            dataProvider.Setup(o => o.LinqQuery<ContentItem>()).Returns(items.AsQueryable());
            return new ContentItemRepository { DataProvider = dataProvider.Object };
        }

        [Fact]
        public void GetVariantKeyByName_FindsTheHomePageOfTheWebsite_NotADeletedLinkedOrMobileOne()
        {
            var deleted = Page(2, 20);
            deleted.IsDeleted = true;
            var linked = Page(3, 30);
            linked.LinkedToContentKey = 1;
            var mobile = Page(4, 40);
            mobile.IsMobileAppPage = true;
            // Only Page(1, 10) is a live, unlinked, non-mobile page named Home on Website. The
            // others are deleted, linked, mobile, on another website or named About, and each one
            // is skipped.
            var repository = Repository(deleted, linked, mobile, Page(5, 50, website: Guid.NewGuid()), Page(6, 60, "About"), Page(1, 10));

            Assert.Equal(10, repository.GetVariantKeyByName("Home", Website));
            // The mobile lookup finds the mobile page's variant, 40, which the regular lookup
            // skipped.
            Assert.Equal(40, repository.GetMobileVariantKeyByName("Home", Website));
            Assert.Null(repository.GetVariantKeyByName("Missing", Website));
        }

        [Fact]
        public void TheVariantsOfAPage_ComeDefaultFirst_AndAWidgetKeepsItsOwnKey()
        {
            var other = Page(7, 10);
            var home = Page(1, 10);
            home.IsDefaultVariant = true;
            // The widget has no variant key and hangs under page 1 through PageContentKey.
            var widget = new ContentItem { Id = Guid.NewGuid(), ContentKey = 8, PageContentKey = 1 };
            var repository = Repository(other, home, widget);

            // Pages 7 and 1 share variant 10; page 1 comes first because it is the default
            // variant, even though it was added after page 7.
            Assert.Equal(new[] { 1, 7 }, repository.GetContentKeysForVariant(10));
            Assert.True(repository.HasMultipleVariants(10));
            Assert.Equal(10, repository.GetVariantKeyForContentKey(7));
            // The widget has no variant of its own, so the lookup gives back its content key, 8.
            Assert.Equal(8, repository.GetVariantKeyForContentKey(8));
            // Page 1 and the widget that points to it are returned, but not page 7, whose
            // PageContentKey is 7. The keys are sorted because the order is not part of the
            // contract.
            Assert.Equal(new[] { 1, 8 }, repository.PageWithChildren(1).Select(o => o.ContentKey).OrderBy(o => o));
        }
    }
}
