/*
 * Checks how the front-end resource version lookup picks a version by theme, group, name and
 * language. It also covers whether an optional version number is given. The data provider mock
 * serves a fixed list of versions built by a local function.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// The resource version lookup: languages that match each other, the theme filter, and the latest
    /// published version when none is named.
    /// </summary>
    public class FrontEndResourceVersionRepositoryTests
    {
        [Fact]
        public void GetByNameAndVersion_MatchesPairedLanguagesWithinTheTheme()
        {
            var themeId = Guid.NewGuid();
            // A null publishedDaysAgo leaves PublishedOn null, which marks an unpublished draft.
            FrontEndResourceVersion Version(string language, Guid theme, int number, int? publishedDaysAgo) => new FrontEndResourceVersion
            {
                FrontEndResource = new FrontEndResource { Name = "site", Group = "scripts", Language = language, ThemeId = theme },
                VersionNumber = number,
                PublishedOn = publishedDaysAgo.HasValue ? DateTimeOffset.Now.AddDays(-publishedDaysAgo.Value) : (DateTimeOffset?)null
            };
            var older = Version("TypeScript", themeId, 1, 5);
            var newer = Version("JavaScript", themeId, 2, 1);
            var draft = Version("TypeScript", themeId, 3, null);
            // The other theme's version has the highest published number and was published today.
            // It must still be left out by the theme filter.
            var otherTheme = Version("JavaScript", Guid.NewGuid(), 4, 0);
            var neither = Version("Neither", themeId, 1, 2);
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.LinqQuery<FrontEndResourceVersion>()).Returns(new[] { older, newer, draft, otherTheme, neither }.AsQueryable());
            var repository = new FrontEndResourceVersionRepository { DataProvider = dataProvider.Object };

            // Asking for TypeScript also matches the JavaScript version. The latest published one
            // is newer (2), not the draft (3) or the other theme's (4).
            Assert.Same(newer, repository.GetByNameAndVersion(themeId, FrontEndResourceLanguage.TypeScript, "scripts", "site"));
            // Naming version 3 returns the unpublished draft, even though it is TypeScript and
            // JavaScript was asked for.
            Assert.Same(draft, repository.GetByNameAndVersion(themeId, FrontEndResourceLanguage.JavaScript, "scripts", "site", 3));
            Assert.Same(neither, repository.GetByNameAndVersion(themeId, FrontEndResourceLanguage.Either, "scripts", "site"));
            // No version is stored as CSS, so the result is null.
            Assert.Null(repository.GetByNameAndVersion(themeId, FrontEndResourceLanguage.CSS, "scripts", "site"));
        }

        [Fact]
        public void GetByNameAndVersion_WithoutANumber_LeavesOutAVersionScheduledForLater()
        {
            var themeId = Guid.NewGuid();
            // publishedInDays counts forward, so a positive value schedules publication in the
            // future.
            FrontEndResourceVersion Version(int number, int publishedInDays) => new FrontEndResourceVersion
            {
                FrontEndResource = new FrontEndResource { Name = "site", Group = "styles", Language = "CSS", ThemeId = themeId },
                VersionNumber = number,
                PublishedOn = DateTimeOffset.Now.AddDays(publishedInDays)
            };
            var published = Version(1, -1);
            // Version 2 is higher but not due for three days.
            var scheduled = Version(2, 3);
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.LinqQuery<FrontEndResourceVersion>()).Returns(new[] { published, scheduled }.AsQueryable());
            var repository = new FrontEndResourceVersionRepository { DataProvider = dataProvider.Object };

            // Without a version number only versions already published count, so version 1 is
            // returned.
            Assert.Same(published, repository.GetByNameAndVersion(themeId, FrontEndResourceLanguage.CSS, "styles", "site"));
        }
    }
}
