/*
 * Holds the hits of a top-hits aggregation; Hits returns the stored Items sequence itself.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    using System.Collections.Generic;

    public class SearchTopHitsAggregate<T>
        where T : ISearchObject
    {
        public IEnumerable<ISearchHit<T>> Items { get; set; }

        public IEnumerable<ISearchHit<T>> Hits()
        {
            return this.Items;
        }
    }
}
