using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Maps a category hit of the Elasticsearch index to the search result the catalog shows.
    /// </summary>
    public interface IElasticsearchCategoryMapper : ISearchCategoryMapper, IDependency
    {
    }
}
