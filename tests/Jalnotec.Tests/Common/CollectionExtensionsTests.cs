/*
 * Pins the behaviour of the collection extension methods on ordinary framework collections. It
 * covers batching, emptiness checks that accept null, dictionary lookups with a fallback, instance
 * pooling, and AddRange through the IList interface. The tests share no state.
 */
namespace Jalnotec.Tests.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Jalnotec.Common.Extensions;
    using Xunit;

    public class CollectionExtensionsTests
    {
        [Fact]
        public void Batch_KeepsOrderAndPutsTheRestInTheLastBatch()
        {
            // Seven items in batches of three give 3 + 3 + 1: order is kept and only the last
            // batch is short.
            var batches = Enumerable.Range(1, 7).Batch(3).Select(o => o.ToArray()).ToArray();

            Assert.Equal(new[] { new[] { 1, 2, 3 }, new[] { 4, 5, 6 }, new[] { 7 } }, batches);
            Assert.Empty(new int[0].Batch(3));
            // The overload with a selector maps each batch to a result, so three items in batches
            // of two give counts 2 and 1.
            Assert.Equal(new[] { 2, 1 }, Enumerable.Range(1, 3).Batch(2, o => o.Count()));
            // ToList forces enumeration, so the refusal of a batch size of zero surfaces here.
            Assert.Throws<ArgumentOutOfRangeException>(() => new[] { 1 }.Batch(0).ToList());
        }

        [Fact]
        public void EmptinessChecks_TreatNullAsEmpty()
        {
            Assert.True(((List<Guid>)null).IsNullOrEmpty());
            Assert.True(new List<Guid>().IsNullOrEmpty());
            Assert.False(new[] { 1 }.IsNullOrEmpty());
            Assert.True(new HashSet<Guid>().IsEmpty());
        }

        [Fact]
        public void NullableGetValueOrDefault_GivesTheDefaultForANullOrMissingKey()
        {
            var id = Guid.NewGuid();
            IDictionary<Guid, string> names = new Dictionary<Guid, string> { { id, "Brand" } };

            Assert.Equal("Brand", names.NullableGetValueOrDefault(id));
            Assert.Null(names.NullableGetValueOrDefault((Guid?)null));
            Assert.Null(names.NullableGetValueOrDefault(Guid.NewGuid()));
            Assert.Equal("none", names.NullableGetValueOrDefault(Guid.NewGuid(), "none"));
        }

        [Fact]
        public void GetOrAdd_HandsBackTheFirstEqualInstance()
        {
            var pool = new Dictionary<string, string>();
            // new string builds two distinct instances with equal text, so Assert.Same can tell
            // which one the pool hands back.
            var first = new string('a', 3);
            var second = new string('a', 3);

            Assert.Same(first, pool.GetOrAdd(first));
            // The second, equal key gets back the first instance and adds nothing, leaving one
            // entry.
            Assert.Same(first, pool.GetOrAdd(second));
            Assert.Single(pool);
        }

        [Fact]
        public void AddRange_AddsToAnyCollection()
        {
            IList<Guid> ids = new List<Guid>();
            var id = Guid.NewGuid();

            // Duplicates are appended as given, not merged.
            ids.AddRange(new[] { id, id });

            Assert.Equal(new[] { id, id }, ids);
        }
    }
}
