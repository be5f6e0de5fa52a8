/*
 * Turns a search hit into a product result DTO when it is an ElasticsearchProduct, passing the
 * site context, score and sponsored flag to that product's own conversion.
 */
namespace Jalnotec.Search.ElasticsearchNext
{
    using Jalnotec.Core.Plugins.Search.Dtos;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product;
    using Jalnotec.Search.Shared;
    using Jalnotec.Search.Shared.DocumentTypes.Product;

    public class ElasticsearchProductMapper : IElasticsearchProductMapper
    {
        public ProductSearchResultDto ToProductSearchResultDto(ISearchObject searchObject, Core.Context.ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            if (searchObject is ElasticsearchProduct product)
            {
                return product.ToProductSearchResultDto(siteContext, score, isSponsored);
            }

            // Any other search object type, or null, yields null, so callers must skip or filter
            // null results.
            return null;
        }
    }
}
