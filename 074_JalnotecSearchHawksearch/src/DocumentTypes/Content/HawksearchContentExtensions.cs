/*
 * Converts a Hawksearch content document into the platform's content search result DTO, copying
 * its id, name, URL, content type, description and tag.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes.Content;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content
{
    public static class HawksearchContentExtensions
    {
        /// <summary>
        /// Overload for callers without a score; it delegates with a null score.
        /// </summary>
        public static ContentSearchResultDto ToContentSearchResultDto(this HawksearchContent hawksearchContent, ISiteContext siteContext)
        {
            return hawksearchContent.ToContentSearchResultDto(siteContext, null);
        }

        public static ContentSearchResultDto ToContentSearchResultDto(this HawksearchContent hawksearchContent, ISiteContext siteContext, double? score)
        {
            // siteContext is not used in the mapping, and the document's date, language and
            // visibility fields are not copied to the DTO.
            return new ContentSearchResultDto
            {
                Id = hawksearchContent.ID,
                Name = hawksearchContent.Name,
                Url = hawksearchContent.Url,
                ContentType = hawksearchContent.ContentType,
                Description = hawksearchContent.Description,
                Tag = hawksearchContent.Tag,
                Score = score
            };
        }
    }
}
