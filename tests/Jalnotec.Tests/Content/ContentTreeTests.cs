/*
 * Checks that TreeFilterService filters the content admin's page states and groups them per page
 * variant. Service wires mocks from a unit of work factory down to a repository whose table is an
 * in-memory array, and sets a context whose current website is WebsiteId. The test builds states
 * for two languages, another website and a retracted page, then runs the filter with no terms,
 * with language plus status, and with status alone.
 */
namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Services;
    using Moq;
    using Xunit;

    /// <summary>
    /// The content admin's page tree: the filter keeps the current website's page versions that match
    /// every term, grouped per page variant.
    /// </summary>
    public class ContentTreeTests
    {
        /// <summary>
        /// The current website for every test; states without their own website id are put on it.
        /// </summary>
        private static readonly Guid WebsiteId = Guid.NewGuid();

        private static TreeFilterService Service(params ContentPageState[] states)
        {
            var repository = new Mock<IRepository<ContentPageState>>();
            repository.Setup(o => o.GetTable()).Returns(states.AsQueryable());
            var unitOfWork = new Mock<IUnitOfWork>();
            unitOfWork.Setup(o => o.GetRepository<ContentPageState>()).Returns(repository.Object);
            var unitOfWorkFactory = new Mock<IUnitOfWorkFactory>();
            unitOfWorkFactory.Setup(o => o.GetUnitOfWork()).Returns(unitOfWork.Object);
            var context = new Mock<IContentContextProvider>();
            context.Setup(o => o.CurrentWebsite).Returns(new Website { Id = WebsiteId });
            return new TreeFilterService(unitOfWorkFactory.Object, context.Object);
        }

        /// <summary>
        /// VariantKey equals the content key, so page 1's group key is "1-1". An unpublished state
        /// has no PublishOn, while the others were published a day ago.
        /// </summary>
        private static ContentPageState State(int contentKey, Guid languageId, bool unpublished = false, Guid? websiteId = null, bool retracted = false) =>
            new ContentPageState
            {
                WebsiteId = websiteId ?? WebsiteId,
                ContentKey = contentKey,
                VariantKey = contentKey,
                LanguageId = languageId,
                IsUnpublished = unpublished,
                PublishOn = unpublished ? (DateTimeOffset?)null : DateTimeOffset.Now.AddDays(-1),
                IsRetracted = retracted,
            };

        [Fact]
        public void FilterContent_KeepsTheWebsitesVersionsMatchingEveryTerm_GroupedPerVariant()
        {
            var english = Guid.NewGuid();
            var french = Guid.NewGuid();
            // Page 3 is on another website and page 4 is retracted, so neither should appear in
            // any result.
            var service = Service(
                State(1, english),
                State(1, english, unpublished: true),
                State(2, french),
                State(3, english, websiteId: Guid.NewGuid()),
                State(4, english, retracted: true));

            var all = service.FilterContent(new List<TreeFilterSearchTerm>());
            // With no terms, pages 1 and 2 remain, in any language, and pages 3 and 4 are dropped.
            Assert.Equal(new[] { "1-1", "2-2" }, all.Keys.OrderBy(o => o));
            // Both the published and the unpublished versions of page 1 fall into the same group.
            Assert.Equal(2, all["1-1"].Count);

            // A language term is keyed by the language id as text and a status term by the enum
            // member's name.
            var publishedInEnglish = service.FilterContent(new List<TreeFilterSearchTerm>
            {
                new TreeFilterSearchTerm { Key = english.ToString(), Type = TreeFilterSearchType.Language },
                new TreeFilterSearchTerm { Key = TreeFilterStatusType.Published.ToString(), Type = TreeFilterSearchType.Status },
            });
            // Terms are combined, so only the published English version of page 1 remains and the
            // French page 2 drops out.
            Assert.Equal("1-1", publishedInEnglish.Keys.Single());
            Assert.False(publishedInEnglish["1-1"].Single().IsUnpublished);

            var unpublished = service.FilterContent(new List<TreeFilterSearchTerm>
            {
                new TreeFilterSearchTerm { Key = TreeFilterStatusType.Unpublished.ToString(), Type = TreeFilterSearchType.Status },
            });
            // The status filter alone keeps only the unpublished version of page 1.
            Assert.True(unpublished["1-1"].Single().IsUnpublished);
        }
    }
}
