/*
 * Turns a search hit into a content search result DTO, passing the score through, when the hit is
 * an ElasticsearchContent. Any other object, or null, yields null instead of throwing.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.ElasticsearchNext
{
    public class ElasticsearchContentMapper : IElasticsearchContentMapper
    {
        public ContentSearchResultDto ToContentSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score)
        {
            return (searchObject as ElasticsearchContent)?.ToContentSearchResultDto(siteContext, score);
        }
    }
}
