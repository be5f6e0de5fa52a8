/*
 * Extends the shared search query with a NEST query container.
 */
using Jalnotec.Search.Shared;
using Nest;

namespace Jalnotec.Search.ElasticsearchV7.Models
{
	public class ElasticsearchSearchQuery : SearchQuery
    {
        public QueryContainer QueryContainer { get; set; }
    }
}
