/*
 * Fluent builder for a search request. Each With method stores one setting and returns the same
 * descriptor, so calls chain and a repeated call keeps the last value. Every setter is private, so
 * state changes only through these methods. WithQuery and WithPostFilter pass this very descriptor
 * to their selector, while WithSuggest and WithAggregations give theirs a fresh container.
 */
using System;
using Jalnotec.Search.Shared.Model.Aggregation;
using Jalnotec.Search.Shared.Model.Suggesters;

namespace Jalnotec.Search.Shared.Model
{
    public class SearchDescriptor<T> : ISearchDescriptor<T>
        where T : ISearchObject
    {
        /// <summary>
        /// From and Page are stored independently and neither is derived from the other; for
        /// example, WithPage(3) leaves From at 0.
        /// </summary>
        public int From { get; private set; }

        public int Page { get; private set; }

        public int Size { get; private set; }

        public string PaginationSetCode { get; private set; }

        public SearchQuery Query { get; private set; }

        public SortDescriptor Sort { get; private set; }

        public string SortBy { get; private set; }

        /// <summary>
        /// Null until EnableExplain runs; nothing here sets it back to false or null.
        /// </summary>
        public bool? Explain { get; private set; }

        public bool QueryExpansion { get; private set; }

        public SuggestContainerDescriptor Suggest { get; private set; }

        public SearchQuery PostFilter { get; private set; }

        public ISearchAggregationContainer<T> Aggregations { get; private set; }

        public ISearchDescriptor<T> WithFrom(int startRow)
        {
            this.From = startRow;

            return this;
        }

        public ISearchDescriptor<T> WithPage(int page)
        {
            this.Page = page;

            return this;
        }

        public ISearchDescriptor<T> WithSize(int pageSize)
        {
            this.Size = pageSize;

            return this;
        }

        public ISearchDescriptor<T> WithQueryExpansion(bool queryExpansion)
        {
            this.QueryExpansion = queryExpansion;

            return this;
        }

        public ISearchDescriptor<T> WithPaginationSetCode(string paginationSetCode)
        {
            this.PaginationSetCode = paginationSetCode;

            return this;
        }

        public ISearchDescriptor<T> WithSort(SortDescriptor sortDescriptor)
        {
            this.Sort = sortDescriptor;

            return this;
        }

        public ISearchDescriptor<T> WithSortBy(string sortBy)
        {
            this.SortBy = sortBy;

            return this;
        }

        /// <summary>
        /// Returns void, so it can only end a chain, for example after the last With call.
        /// </summary>
        public void EnableExplain()
        {
            this.Explain = true;
        }

        public ISearchDescriptor<T> WithSuggest(Func<SuggestContainerDescriptor, SuggestContainerDescriptor> selector)
        {
            this.Suggest = selector.Invoke(new SuggestContainerDescriptor());

            return this;
        }

        public ISearchDescriptor<T> WithQuery(Func<ISearchDescriptor<T>, SearchQuery> selector)
        {
            // The selector receives this descriptor itself, so it can read values set earlier in
            // the chain, and any With calls it makes change this same object.
            this.Query = selector.Invoke(this);

            return this;
        }

        public ISearchDescriptor<T> WithPostFilter(Func<ISearchDescriptor<T>, SearchQuery> selector)
        {
            this.PostFilter = selector.Invoke(this);

            return this;
        }

        /// <summary>
        /// Replaces any earlier aggregation set with whatever the selector returns, which need not
        /// be the container it was given.
        /// </summary>
        public ISearchDescriptor<T> WithAggregations(Func<AggregationContainer<T>, ISearchAggregationContainer<T>> selector)
        {
            this.Aggregations = selector.Invoke(new AggregationContainer<T>());

            return this;
        }
    }
}
