/*
 * Maps a search hit to a product search result DTO by calling the ToProductSearchResultDto
 * extension on GoogleCloudRetailSearchProduct.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch
{
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product;
    using Jalnotec.Search.GoogleCloudRetailSearch.Extensions;
    using Jalnotec.Search.Shared;

    public class GoogleCloudRetailSharedSearchProductMapper : IGoogleCloudRetailSharedSearchProductMapper
    {
        public ProductSearchResultDto ToProductSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            // Any other object, or null, fails the type pattern. It gives an empty DTO instead of
            // an exception, so the score and sponsored flag are dropped.
            if (searchObject is GoogleCloudRetailSearchProduct searchProductObject)
            {
                return searchProductObject.ToProductSearchResultDto(siteContext, score, isSponsored);
            }

            return new ProductSearchResultDto();
        }
    }
}
