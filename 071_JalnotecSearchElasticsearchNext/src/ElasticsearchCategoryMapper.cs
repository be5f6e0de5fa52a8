/*
 * Turns a search hit into a category search result DTO when the hit is an ElasticsearchCategory.
 * Any other object, or null, yields null, because the as-cast and null-conditional call stop
 * early.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Context.Services.Interfaces;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.ElasticsearchNext
{
    public class ElasticsearchCategoryMapper : IElasticsearchCategoryMapper
    {
        public CategorySearchResultDto ToCategorySearchResultDto(ISearchObject searchObject, ISiteContext siteContext)
        {
            return (searchObject as ElasticsearchCategory)?.ToCategorySearchResultDto(siteContext);
        }
    }
}
