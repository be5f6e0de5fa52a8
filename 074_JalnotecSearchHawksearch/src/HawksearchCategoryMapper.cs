/*
 * Maps a generic search object to a category result DTO when it is a HawksearchCategory. It is
 * registered through IDependency under both the Hawksearch-specific and the shared mapper
 * interfaces.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchCategoryMapper : IHawksearchCategoryMapper, ISearchCategoryMapper, IDependency
    {
        public CategorySearchResultDto ToCategorySearchResultDto(ISearchObject searchObject, ISiteContext siteContext)
        {
            // The as-cast and the null-conditional call return null for any other document type,
            // or for null input, instead of throwing.
            return (searchObject as HawksearchCategory)?.ToCategorySearchResultDto(siteContext);
        }
    }
}
