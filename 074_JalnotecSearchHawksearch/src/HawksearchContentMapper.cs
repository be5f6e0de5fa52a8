/*
 * Maps a generic search object to a content result DTO when it is a HawksearchContent, and passes
 * the score through.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchContentMapper : IHawksearchContentMapper, ISearchContentMapper, IDependency
    {
        public ContentSearchResultDto ToContentSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score)
        {
            // Returns null for null input or for any search object that is not HawksearchContent.
            return (searchObject as HawksearchContent)?.ToContentSearchResultDto(siteContext, score);
        }
    }
}
