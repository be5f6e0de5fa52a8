/*
 * Turns a search hit into a product result DTO when the hit is an ElasticsearchProduct.
 */
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search.Dtos;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Product;
using Jalnotec.Search.Shared;
using Jalnotec.Search.Shared.DocumentTypes.Product;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class ElasticsearchProductMapper : IElasticsearchProductMapper
    {
        /// <summary>
        /// A null or non-product search object fails the type test and returns the DTO type's
        /// default value. A matching product passes site context, score and the sponsored flag to
        /// the document's own conversion.
        /// </summary>
        public ProductSearchResultDto ToProductSearchResultDto(ISearchObject searchObject, ISiteContext siteContext, double? score, bool isSponsored = false)
        {
            return searchObject is ElasticsearchProduct elasticsearchProduct
                ? elasticsearchProduct.ToProductSearchResultDto(siteContext, score, isSponsored)
                : default;
        }
    }
}
