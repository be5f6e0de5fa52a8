/*
 * Describes one search request over T: paging through From, Page, Size and a pagination set code,
 * the main query, sorting by descriptor or by name, suggestions, explain and query-expansion
 * flags, a post filter and aggregations.
 */
using Jalnotec.Search.Shared.Model;
using Jalnotec.Search.Shared.Model.Aggregation;
using Jalnotec.Search.Shared.Model.Suggesters;

namespace Jalnotec.Search.Shared
{
    public interface ISearchRequest<T> where T : ISearchObject
    {
        int From { get; }

        int Page { get; }

        int Size { get; }

        string PaginationSetCode { get; }

        SearchQuery Query { get; }

        SortDescriptor Sort { get; }
        
        string SortBy { get; }

        SuggestContainerDescriptor Suggest { get; }

        bool? Explain { get; }

        bool QueryExpansion { get; }

        SearchQuery PostFilter { get; }

        ISearchAggregationContainer<T> Aggregations { get; }
    }
}
