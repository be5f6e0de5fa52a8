/*
 * Converts a stored product search object into a product result DTO; the score may be null and
 * isSponsored defaults to false.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Plugins.Search.Dtos;

namespace Jalnotec.Search.Shared.DocumentTypes.Product
{
    public interface ISearchProductMapper
    {
        ProductSearchResultDto ToProductSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score, bool isSponsored = false);
    }
}
