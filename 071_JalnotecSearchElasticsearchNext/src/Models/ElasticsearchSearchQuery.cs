/*
 * Extends the shared search query with a NEST query container for Elasticsearch.
 */
using Jalnotec.Search.Shared;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Models
{
	public class ElasticsearchSearchQuery : SearchQuery
	{
		public QueryContainer QueryContainer { get; set; }
	}
}
