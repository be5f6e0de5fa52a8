/*
 * Converts a stored category search object into a category result DTO, using the current site
 * context.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Category
{
    public interface ISearchCategoryMapper
    {
        CategorySearchResultDto ToCategorySearchResultDto(ISearchObject searchObject, ISiteContext siteContext);
    }
}
