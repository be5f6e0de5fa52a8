using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Maps a content hit of the Elasticsearch index to the search result the content search shows.
    /// </summary>
    public interface IElasticsearchContentMapper : ISearchContentMapper, IDependency
    {
    }
}
