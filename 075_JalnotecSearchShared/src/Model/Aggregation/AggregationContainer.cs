/*
 * Builds a tree of named aggregations fluently. The container is itself a string-keyed dictionary
 * of child containers, and each With method fills in one part and returns the same instance so
 * calls can chain. WithTerm stores a child built by a descriptor. WithFilter attaches a filter to
 * a top-level child, creating that child if it is missing. WithMax, WithTopHits, WithNested and
 * WithReverseNested write instead into children of the separate Aggregations property, creating
 * that inner container and the named child on first use. The Items list is created lazily by
 * WithItem.
 */
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Shared.Model.Aggregation
{
    public class AggregationContainer<T> : Dictionary<string, ISearchAggregationContainer<T>>, ISearchAggregationContainer<T>, ISearchAggregationDescriptor<T> where T : ISearchObject
    {
        public ISearchFilterAggregation<T> Filter { get; set; }

        /// <summary>
        /// Explicit interface view of the same list; it stays null until WithItem or the setter
        /// assigns one.
        /// </summary>
        IEnumerable<ISearchAggregateItem<T>> ISearchAggregate<T>.Items => this.Items;

        public List<ISearchAggregateItem<T>> Items { get; set; }

        /// <summary>
        /// Sub-aggregations kept apart from this dictionary's own entries; GetInnerAggregations
        /// reads and writes here, not the top-level keys.
        /// </summary>
        public ISearchAggregationContainer<T> Aggregations { get; set; }

        public ISearchMaxAggregation Max { get; set; }

        public ISearchTopHitsAggregation TopHits { get; set; }

        public ISearchNestedAggregation Nested { get; set; }

        public ISearchReverseNestedAggregation ReverseNested { get; set; }

        public AggregationContainer()
        {
        }

        /// <summary>
        /// A comparer such as StringComparer.OrdinalIgnoreCase would make "Brand" and "brand"
        /// resolve to the same child.
        /// </summary>
        public AggregationContainer(IEqualityComparer<string> comparer)
            : base(comparer)
        {
        }

        public AggregationContainer<T> WithTerm(string name, Func<TermAggregationContainerDescriptor<T>, ISearchAggregationContainer<T>> containerDescriptor)
        {
            // Assigning through the indexer replaces any child already stored under the same name
            // instead of throwing.
            this[name] = containerDescriptor.Invoke(new TermAggregationContainerDescriptor<T>());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithItem(ISearchAggregateItem<T> item)
        {
            // Creates the list on first use, so items can be appended without a separate setup
            // call.
            this.Items = this.Items ?? new List<ISearchAggregateItem<T>>();
            this.Items.Add(item);
            return this;
        }

        public AggregationContainer<T> WithFilter(string name, Func<ISearchFilterAggregationDescriptor<T>, ISearchFilterAggregation<T>> selector)
        {
            // Targets a top-level entry, unlike WithMax and the others, which go into
            // Aggregations; for example, WithFilter("x") and WithMax("x") touch two different
            // containers.
            this.GetAggregation(name).Filter = selector.Invoke(new FilterAggregationDescriptor<T>());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithAggregations(Func<AggregationContainer<T>, ISearchAggregationContainer<T>> selector)
        {
            // Replaces the whole inner container, including children created by earlier WithMax,
            // WithTopHits, WithNested or WithReverseNested calls, so call order matters.
            this.Aggregations = selector.Invoke(new AggregationContainer<T>());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithMax(string name, Func<SearchMaxAggregationDescriptor, ISearchMaxAggregation> selector)
        {
            this.GetInnerAggregations(name).Max = selector.Invoke(new SearchMaxAggregationDescriptor());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithTopHits(string name, Func<SearchTopHitsAggregationDescriptor, ISearchTopHitsAggregation> selector)
        {
            this.GetInnerAggregations(name).TopHits = selector.Invoke(new SearchTopHitsAggregationDescriptor());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithNested(string name, Func<NestedAggregationContainerDescriptor<T>, ISearchNestedAggregation> selector)
        {
            this.GetInnerAggregations(name).Nested = selector(new NestedAggregationContainerDescriptor<T>());
            return this;
        }

        public ISearchAggregationDescriptor<T> WithReverseNested(string name, Func<ReverseNestedAggregationContainerDescriptor<T>, ISearchReverseNestedAggregation> selector)
        {
            this.GetInnerAggregations(name).ReverseNested = selector(new ReverseNestedAggregationContainerDescriptor<T>());
            return this;
        }

        /// <summary>
        /// Forwards the interface call to the public overload, so both return this same instance.
        /// </summary>
        ISearchAggregationDescriptor<T> ISearchAggregationDescriptor<T>.WithFilter(string name, Func<ISearchFilterAggregationDescriptor<T>, ISearchFilterAggregation<T>> selector) => this.WithFilter(name, selector);

        private AggregationContainer<T> GetAggregation(string name)
        {
            if (this.TryGetValue(name, out var aggregation))
            {
                return aggregation as AggregationContainer<T>;
            }

            // Stores an empty child under the name, so later calls for that name reuse it.
            this[name] = new AggregationContainer<T>();

            return this[name] as AggregationContainer<T>;
        }

        private AggregationContainer<T> GetInnerAggregations(string name)
        {
            // Works on a new container when none exists yet; it is stored back only after the
            // named child is added.
            var innerAggregations = this.Aggregations ?? new AggregationContainer<T>();

            if (innerAggregations.TryGetValue(name, out var innerAggregation))
            {
                return innerAggregation as AggregationContainer<T>;
            }

            innerAggregations[name] = new AggregationContainer<T>();

            // Keeps the container created above; when Aggregations already existed, this reassigns
            // the same instance.
            this.Aggregations = innerAggregations;

            return innerAggregations[name] as AggregationContainer<T>;
        }
    }
}
