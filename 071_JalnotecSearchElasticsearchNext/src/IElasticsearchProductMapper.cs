using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Product;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Maps a product hit of the Elasticsearch index to the search result the catalog shows.
    /// </summary>
    public interface IElasticsearchProductMapper : ISearchProductMapper, IDependency
    {
    }
}
