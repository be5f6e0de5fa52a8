/*
 * Holds an Elasticsearch search result in the shared search response shape. It carries a validity
 * flag, total count, documents, hits, aggregations, grouped suggestions and debug text. Every
 * property has a public setter, so whatever runs the query fills the object afterwards.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Data.Entities.Dtos;
using Jalnotec.Search.Shared;
using Nest;
using IHit = Jalnotec.Search.Shared.ISearchHit<Jalnotec.Search.Shared.ISearchObject>;

namespace Jalnotec.Search.ElasticsearchNext.Client.Models
{
    public class ElasticsearchSearchResponse<T> : Jalnotec.Search.Shared.ISearchResponse<T> where T : ISearchObject
    {
        public bool IsValid { get; set; }

        public ISearchAggregationContainer<T> Aggregations { get; set; }
        public IReadOnlyCollection<T> Documents { get; set; }

        public int Total { get; set; }
        public IReadOnlyCollection<ISearchHit<T>> Hits { get; set; }

        public IReadOnlyDictionary<string, ISearchSuggest<T>[]> Suggest { get; set; }

        public string DebugInformation { get; set; }
    }
}
