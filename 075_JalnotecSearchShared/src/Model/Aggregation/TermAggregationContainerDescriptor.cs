/*
 * Fluent settings for a terms aggregation: the field, the bucket count and the sort orders, each
 * set through a With method that returns the same instance for chaining.
 */
namespace Jalnotec.Search.Shared.Model.Aggregation
{
    using System.Collections.Generic;

    /// <summary>
    /// Defines the <see cref="TermAggregationContainerDescriptor{T}" />.
    /// </summary>
    public class TermAggregationContainerDescriptor<T> : AggregationContainer<T>
        where T : ISearchObject
    {
        public string Field { get; private set; }

        public int Size { get; private set; }

        public List<SearchTermsOrder> Order { get; private set; }

        public TermAggregationContainerDescriptor<T> WithField(string field)
        {
            this.Field = field;
            return this;
        }

        public TermAggregationContainerDescriptor<T> WithSize(int size)
        {
            this.Size = size;
            return this;
        }

        /// <summary>
        /// Unlike the other setters, this one appends. The list is created on first use, so Order
        /// stays null until WithOrder is called, and two calls keep both orders in the order they
        /// were made.
        /// </summary>
        public TermAggregationContainerDescriptor<T> WithOrder(SearchTermsOrder order)
        {
            if (this.Order == null)
                this.Order = new List<SearchTermsOrder>();
            this.Order.Add(order);

            return this;
        }
    }
}
