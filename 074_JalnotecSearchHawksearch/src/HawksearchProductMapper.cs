/*
 * Maps a generic search object to a product result DTO when it is a HawksearchProduct, passing on
 * the score and the sponsored flag.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Category;
using Jalnotec.Search.Shared.DocumentTypes.Product;

namespace Jalnotec.Search.Hawksearch
{
    public class HawksearchProductMapper : IHawksearchProductMapper, ISearchProductMapper, IDependency
    {
        public ProductSearchResultDto ToProductSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            // Yields null for null input or for any non-product document, so callers must handle a
            // null DTO.
            ProductSearchResultDto dto = (searchObject as HawksearchProduct)?.ToProductSearchResultDto(siteContext, score, isSponsored);
            return dto;
        }
    }
}
