/*
 * Declares a generic collection contract that adds items, exposes a count and a batch size, and
 * delegates both the choice of when to batch and the handling of each batch to callbacks.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Public.Integration.Plugins.Postprocessor.Sitemap.Interfaces
{
    public interface IBatchingCollection<T>
    {
        int BatchSize { get; set; }
        void Add(T item);
        void Batch();
        int Count { get; }
        Func<IEnumerable<T>, bool> OnBatch { get; set; }
        Func<T, T, bool> ShouldBatch { get; set; }
    }
}
