/*
 * Collects items and flushes them in batches: before each Add, ShouldBatch sees the new item and
 * the last held one, and a yes sends the held items to OnBatch. Items left under the limit stay
 * until a caller invokes Batch itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap.Interfaces;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap
{
    public class BatchingCollection<T> : IBatchingCollection<T>, ICollection<T>
    {
        private readonly List<T> items = new List<T>();

        public BatchingCollection()
        {
            ShouldBatch = (current, last) =>
            {
                // The default rule ignores both items and fires once the count reaches BatchSize,
                // so with BatchSize 3 the fourth Add flushes a, b, c first.
                return items.Count() >= BatchSize;
            };
        }

        public Func<IEnumerable<T>, bool> OnBatch { get; set; } = items => true;

        public int BatchSize { get; set; } = 40000;

        public int Count => items.Count();

        public bool IsReadOnly => false;

        public Func<T, T, bool> ShouldBatch { get; set; } 

        public void Add(T item)
        {
            // This is reached only after OnBatch declined to clear: with BatchSize 3, a refused
            // flush lets the count reach 4, and the next Add throws.
            if (items.Count() > BatchSize)
            {
                throw new InvalidOperationException("Cannot add another item... The number of items cannot exceed the set batch size");
            }

            var currentItem = items.LastOrDefault();
            if (ShouldBatch(item, currentItem))
            {
                Batch();
            }

            items.Add(item);
        }

        public void Clear() => items.Clear();

        public bool Contains(T item) => items.Contains(item);

        public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);

        public void Batch()
        {
            // OnBatch gets the live list, which Clear then empties, so a handler that keeps the
            // items must copy them.
            if (OnBatch(items))
            {
                Clear();
            }
        }

        public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

        public bool Remove(T item) => items.Remove(item);

        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
