/*
 * Fluent settings for a top-hits aggregation: how many hits to return and how to sort them.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    using System;
    using System.Collections.Generic;

    public class SearchTopHitsAggregationDescriptor : ISearchTopHitsAggregation
    {
        public IList<ISort> Sort { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// The selector receives a fresh SortDescriptor, and the list it returns replaces any
        /// earlier Sort, so only the last WithSort call counts.
        /// </summary>
        public SearchTopHitsAggregationDescriptor WithSort(Func<SortDescriptor, IList<ISort>> selector)
        {
            this.Sort = selector(new SortDescriptor());
            return this;
        }

        public SearchTopHitsAggregationDescriptor WithSize(int size)
        {
            this.Size = size;
            return this;
        }
    }
}
