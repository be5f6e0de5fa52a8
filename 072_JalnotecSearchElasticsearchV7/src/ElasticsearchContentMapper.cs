/*
 * Turns a generic search object into a content result DTO, but only for Elasticsearch content
 * documents. The document does the conversion and receives the site context and the optional
 * relevance score unchanged.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Content;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class ElasticsearchContentMapper : IElasticsearchContentMapper, ISearchContentMapper, IDependency
    {
        public ContentSearchResultDto ToContentSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score)
        {
            if (searchObject is ElasticsearchContent content)
            {
                return content.ToContentSearchResultDto(siteContext, score);
            }

            // Any other search object type, or null, yields null rather than an exception.
            return null;
        }
    }
}
