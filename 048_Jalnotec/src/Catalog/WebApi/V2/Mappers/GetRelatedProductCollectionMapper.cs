/*
 * Maps related-product list requests and results for the API. MapParameter validates only the
 * expand and includeAttributes tokens through the base class, with no filter check, and wraps them
 * with the current site context. MapResult builds a collection model on the related-product route
 * with a self link, paging links and product models. It sets no facets, suggestions or search
 * metadata.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Catalog.Services.V2.Parameters;
using Jalnotec.Catalog.Services.V2.Results;
using Jalnotec.Catalog.WebApi.V2.ApiModels.Product;
using Jalnotec.Catalog.WebApi.V2.Mappers.Interfaces;
using Jalnotec.Core.Context;
using Jalnotec.Core.SystemSetting.Groups.Catalog;
using Jalnotec.Core.WebApi.Interfaces;

namespace Jalnotec.Catalog.WebApi.V2.Mappers
{
    public class GetRelatedProductCollectionMapper : GetProductMapperBase, IGetRelatedProductCollectionMapper
    {
        public GetRelatedProductCollectionMapper(IUrlHelper urlHelper, CatalogGeneralSettings catalogGeneralSettings)
            : base(urlHelper, catalogGeneralSettings)
        {
        }

        public virtual GetRelatedProductCollectionParameter MapParameter(RelatedProductCollectionParameter apiParameter, HttpRequestMessage request)
        {
            var (expand, includeAttributes) = this.GetAndValidateExpandAndIncludeAttributeTokens(apiParameter?.Expand, apiParameter?.IncludeAttributes);

            return new GetRelatedProductCollectionParameter(SiteContext.Current, apiParameter, expand, includeAttributes);
        }

        /// <summary>
        /// The self link and the paging links both take route values from the current request and
        /// from the related-product parameter type's properties, so the next and previous links
        /// keep the caller's query options.
        /// </summary>
        public virtual ProductCollectionModel MapResult(GetRelatedProductCollectionResult serviceResult, HttpRequestMessage request) =>
            new ProductCollectionModel
            {
                Uri = this.UrlHelper.Link("RelatedProductCollectionV2", this.GetRouteValues(typeof(RelatedProductCollectionParameter), null, request), request),
                Pagination = this.MakePaging("RelatedProductCollectionV2", typeof(RelatedProductCollectionParameter), serviceResult.SortOrder, serviceResult.SortOptions, serviceResult, request),
                Products = serviceResult.ProductDtos.Select(o => this.CreateProductModel(o, request)).ToList()
            };
    }
}
