/*
 * Turns a generic search object into a category result DTO, but only for Elasticsearch category
 * documents. The conversion itself is delegated to the document, which receives the site context.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Core.Context;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class ElasticsearchCategoryMapper : IElasticsearchCategoryMapper, ISearchCategoryMapper, IDependency
    {
        public CategorySearchResultDto ToCategorySearchResultDto(ISearchObject searchObject, ISiteContext siteContext)
        {
            if (searchObject is ElasticsearchCategory category)
            {
                return category.ToCategorySearchResultDto(siteContext);
            }

            // Any other search object type, or null, yields null rather than an exception.
            return null;
        }
    }
}
