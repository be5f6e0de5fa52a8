using System.Collections.Generic;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.GoogleCloudRetailSearch.Client
{
    /// <summary>
    /// With regards to the generic <typeparamref name="T"/> the instance returned will always do nothing, because this means the request type passed to the search index was undefined.
    /// </summary>
    public class SearchRequestTypeNotFound<T> : ISearchResponse<T>
        where T : ISearchObject
    {
        /// <summary>
        /// IsValid and DebugInformation are the only members that return a value. All the others
        /// throw NotImplementedException, so check IsValid before reading any results.
        /// </summary>
        public bool IsValid => false;
        public ISearchAggregationContainer<T> Aggregations => throw new System.NotImplementedException();
        public IReadOnlyCollection<T> Documents => throw new System.NotImplementedException();
        public int Total => throw new System.NotImplementedException();
        public IReadOnlyCollection<ISearchHit<T>> Hits => throw new System.NotImplementedException();
        public IReadOnlyDictionary<string, ISearchSuggest<T>[]> Suggest => throw new System.NotImplementedException();
        public string DebugInformation => "The given search type is not supported.";
    }
}
