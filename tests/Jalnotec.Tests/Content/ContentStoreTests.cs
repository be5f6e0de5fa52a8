/*
 * Two tests of data access on the test database. The first takes content keys from the content key
 * provider and checks that they come in sequence and that a key already used by an inserted item
 * is skipped. The second inserts fields for two content keys and asks the field repository for the
 * fields of items changed since a cached date, with and without an upper cutoff.
 */
namespace Jalnotec.Tests.Content
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Tests.Data;
    using Jalnotec.WebFramework.Content.Services;
    using Xunit;

    /// <summary>
    /// What the content creators and the page retrieval of GET / ask of the database, on the test
    /// database: new content keys in turn, past a key already taken, and the fields of the items that
    /// changed since the cached date.
    /// </summary>
    public class ContentStoreTests
    {
        [Fact]
        public void GetNextContentKey_HandsOutKeysInTurn_AndSkipsOneAlreadyTaken()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Both tests use the shared test database, so the first key depends on what earlier
            // tests have taken; only the steps between keys are asserted.
            var provider = TestDatabase.Locator.GetInstance<IContentKeyProvider>();

            var first = provider.GetNextContentKey();
            Assert.Equal(first + 1, provider.GetNextContentKey());

            // The sequence's own key is taken: the one without the sequence prefix the tests' settings give.
            var taken = first % 100000000 + 2;
            // Example: if first is 100000050, taken is 52, and the item takes key 52. The asserts
            // below then expect the third call to skip past it and return 100000053.
            unitOfWork.GetRepository<ContentItem>().Insert(new ContentItem { Id = Guid.NewGuid(), ContentKey = taken, VariantKey = taken, Class = "RichContent", Name = "Taken" });
            unitOfWork.Save();

            Assert.Equal(first + 3, provider.GetNextContentKey());
            Assert.Equal(first + 4, provider.GetNextContentKey());
        }

        [Fact]
        public void GetContentItemFieldsIfNewer_GivesEveryFieldOfAChangedItem_AndNoneOfAnUnchangedOne()
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Keys from 900000000 to 900999999, randomised so two runs of this test are unlikely
            // to collide.
            var changed = 900000000 + new Random().Next(1000000);
            var now = DateTimeOffset.Now;
            var fields = unitOfWork.GetRepository<ContentItemField>();
            // The changed item has an old Title (two days ago) and a newer Body (yesterday); the
            // other item has a Title just as old and a Body dated tomorrow.
            fields.Insert(new ContentItemField { Id = Guid.NewGuid(), ContentKey = changed, FieldName = "Title", StringValue = "Old", PublishOn = now.AddDays(-2) });
            fields.Insert(new ContentItemField { Id = Guid.NewGuid(), ContentKey = changed, FieldName = "Body", StringValue = "New", PublishOn = now.AddDays(-1) });
            fields.Insert(new ContentItemField { Id = Guid.NewGuid(), ContentKey = changed + 1, FieldName = "Title", StringValue = "Same", PublishOn = now.AddDays(-2) });
            fields.Insert(new ContentItemField { Id = Guid.NewGuid(), ContentKey = changed + 1, FieldName = "Body", StringValue = "Later", PublishOn = now.AddDays(1) });
            unitOfWork.Save();
            var repository = unitOfWork.GetTypedRepository<IContentItemFieldRepository>();

            // Each key maps to the date the caller holds for it (two days ago). The second
            // argument, now, is the cutoff past which fields are not counted.
            var newer = repository.GetContentItemFieldsIfNewer(new Dictionary<int, DateTimeOffset> { { changed, now.AddDays(-2) }, { changed + 1, now.AddDays(-2) } }, now).ToList();

            // Both fields of the changed item come back, the unchanged Title included, because one
            // of its fields is newer than the cached date.
            Assert.Equal(new[] { "Body", "Title" }, newer.Where(o => o.ContentKey == changed).Select(o => o.FieldName).OrderBy(o => o));
            // The other item's only newer field lies after the cutoff, so none of its fields are
            // returned.
            Assert.DoesNotContain(newer, o => o.ContentKey == changed + 1);
            // Without a cutoff, tomorrow's Body counts as newer, and both of that item's fields
            // are returned.
            Assert.Equal(2, repository.GetContentItemFieldsIfNewer(new Dictionary<int, DateTimeOffset> { { changed + 1, now.AddDays(-2) } }).Count());
        }
    }
}
