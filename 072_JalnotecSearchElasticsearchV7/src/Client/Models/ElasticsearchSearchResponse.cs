/*
 * Settable data holder implementing the shared search response contract for Elasticsearch results.
 * It has no logic of its own, so each property holds whatever the building code assigns, and a
 * property left unassigned stays null or zero.
 */
namespace Jalnotec.Search.ElasticsearchV7.Client.Models
{
	using System.Collections.Generic;

	using Jalnotec.Search.Shared;

	using Nest;

	public class ElasticsearchSearchResponse<T> : ISearchResponse<T> where T : ISearchObject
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
