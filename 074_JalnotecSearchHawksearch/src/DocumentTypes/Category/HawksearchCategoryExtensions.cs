/*
 * Converts a Hawksearch category document into the platform's category search result DTO by
 * copying its id, name, URL, description and parent id.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category;
using Jalnotec.Search.Shared.Client;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category
{
    public static class HawksearchCategoryExtensions
    {
        /// <summary>
        /// Two-argument overload for callers that have no relevance score; it delegates with a null
        /// score.
        /// </summary>
        public static CategorySearchResultDto ToCategorySearchResultDto(this HawksearchCategory hawksearchCategory, ISiteContext siteContext)
        {
            return hawksearchCategory.ToCategorySearchResultDto(siteContext, null);
        }

        public static CategorySearchResultDto ToCategorySearchResultDto(this HawksearchCategory hawksearchCategory, ISiteContext siteContext, double? score)
        {
            // siteContext is accepted but not read here; only fields of the category itself and
            // the given score reach the DTO.
            return new CategorySearchResultDto
            {
                Id = hawksearchCategory.ID,
                Name = hawksearchCategory.Name,
                Url = hawksearchCategory.Url,
                Description = hawksearchCategory.Description,
                ParentId = hawksearchCategory.ParentID,
                Score = score
            };
        }
    }
}
