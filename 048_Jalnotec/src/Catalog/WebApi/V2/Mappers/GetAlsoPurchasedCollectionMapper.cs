/*
 * Maps the also-purchased products endpoint between its API shape and the catalog service's shape.
 * MapParameter turns the incoming query model into the service parameter, bundling it with the
 * current site context and the parsed expand and include-attribute tokens. MapResult turns the
 * service result into a collection model carrying its own link, paging links and one product model
 * per returned product.
 */
namespace Jalnotec.Catalog.WebApi.V2.Mappers
{
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Catalog.Services.V2.Parameters;
    using Jalnotec.Catalog.Services.V2.Results;
    using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
    using Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.WebApi.Interfaces;

    public class GetAlsoPurchasedCollectionMapper : GetProductMapperBase, IGetAlsoPurchasedCollectionMapper
    {
        public GetAlsoPurchasedCollectionMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
            : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetAlsoPurchasedCollectionParameter MapParameter(AlsoPurchasedCollectionParameter apiParameter, HttpRequestMessage request)
        {
            // The null-conditional access lets a request with no query model reach token parsing
            // with null for both lists; the original apiParameter, possibly null, is still passed
            // through unchanged to the service parameter.
            var (expandTokens, includeAttributeTokens) = GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);
            return new GetAlsoPurchasedCollectionParameter(SiteContext.Current, apiParameter, expandTokens, includeAttributeTokens);
        }

        /// <summary>
        /// The self link and the paging links are both built from the route named
        /// AlsoPurchasedCollectionRouteName on ProductsV2Controller. Products keep the order in
        /// which the service returned them.
        /// </summary>
        public virtual ProductCollectionModel MapResult(GetAlsoPurchasedCollectionResult serviceResult, HttpRequestMessage request) =>
            new ProductCollectionModel
            {
                Uri = this.UrlHelper.Link(ProductsV2Controller.AlsoPurchasedCollectionRouteName, this.GetRouteValues(typeof(AlsoPurchasedCollectionParameter), request: request), request),
                Pagination = MakePaging(ProductsV2Controller.AlsoPurchasedCollectionRouteName, typeof(AlsoPurchasedCollectionParameter), serviceResult.SortOrder, serviceResult.SortOptions, serviceResult, request),
                Products = serviceResult.ProductDtos.Select(o => CreateProductModel(o, request)).ToList()
            };
    }
}
