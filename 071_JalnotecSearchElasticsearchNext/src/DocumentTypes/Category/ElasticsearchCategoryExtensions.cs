/*
 * Converts a stored category document into the DTO that category search callers receive. Only the
 * listed descriptive, ordering and URL fields are carried over.
 */
using Jalnotec.Core.Context;
using Jalnotec.Search.ElasticsearchNext.Utilities;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category
{
    public static class ElasticsearchCategoryExtensions
    {
        public static Core.Plugins.Search.Dtos.CategorySearchResultDto ToCategorySearchResultDto(
           this ElasticsearchCategory searchCategory, ISiteContext siteContext)
        {
            // Id takes CategoryId, not the document's own Id. Content, images, language, website,
            // version and custom properties are not copied.
            return new Core.Plugins.Search.Dtos.CategorySearchResultDto
            {
                Name = searchCategory.Name,
                PageTitle = searchCategory.PageTitle,
                ShortDescription = searchCategory.ShortDescription,
                MetaDescription = searchCategory.MetaDescription,
                MetaKeywords = searchCategory.MetaKeywords,
                SortOrder = searchCategory.SortOrder,
                Boost = searchCategory.Boost,
                ParentCategoryShortDescription = searchCategory.ParentCategoryShortDescription,
                UrlPath = searchCategory.UrlPath,
                Id = searchCategory.CategoryId
            };
        }
    }
}
