using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Shared;

namespace Jalnotec.Search.ElasticsearchNext
{
    /// <summary>
    /// Maps a content hit of the Elasticsearch index to the search result the content search shows.
    /// </summary>
    public interface IElasticsearchContentMapper : IDependency
    {
        ContentSearchResultDto ToContentSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score);
    }
}
