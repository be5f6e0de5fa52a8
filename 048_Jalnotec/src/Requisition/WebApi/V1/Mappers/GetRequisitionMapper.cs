/*
 * Maps one requisition between the API and the service. MapParameter turns the id into a Guid and
 * requests lines only when the expand query lists requisitionlines. MapResult starts from the cart
 * line mapper's output and copies it into a RequisitionModel. It then overlays pricing and quote
 * state from the product, maps the nested line collection, and sets the requisition and lines
 * links.
 */
using System.Linq;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Requisition.Services.Parameters;
using Jalnotec.Requisition.Services.Results;
using Jalnotec.Requisition.WebApi.V1.ApiModels;
using Jalnotec.Requisition.WebApi.V1.Mappers.Interfaces;
using Net = System.Net.Http;

namespace Jalnotec.Requisition.WebApi.V1.Mappers
{
    public class GetRequisitionMapper : IGetRequisitionMapper
    {
        protected readonly IGetCartLineMapper GetCartLineMapper;
        protected readonly IGetRequisitionLineCollectionMapper GetRequisitionLineCollectionMapper;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IUrlHelper UrlHelper;

        public GetRequisitionMapper(
            IGetCartLineMapper getCartLineMapper,
            IGetRequisitionLineCollectionMapper getRequisitionLineCollectionMapper,
            IObjectToObjectMapper objectToObjectMapper,
            IUrlHelper urlHelper)
        {
            this.GetCartLineMapper = getCartLineMapper;
            this.GetRequisitionLineCollectionMapper = getRequisitionLineCollectionMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        public virtual GetRequisitionParameter MapParameter(string apiParameter, Net.HttpRequestMessage request)
        {
            // The expand value is lowercased and split on commas, so expand=RequisitionLines,foo
            // matches. A missing expand gives an empty array and no lines. Items are not trimmed,
            // so "foo, requisitionlines" does not match.
            var queryString = request.GetQueryString("expand")?.ToLower().Split(',') ?? new string[0];
            return new GetRequisitionParameter(apiParameter.ToGuid())
            {
                GetRequisitionLines = queryString.Contains("requisitionlines"),
            };
        }

        public virtual RequisitionModel MapResult(GetRequisitionResult serviceResult, Net.HttpRequestMessage request)
        {
            var cartLineModel = GetCartLineMapper.MapResult(serviceResult.Requisition, request);
            var result = ObjectToObjectMapper.Map<CartLineModel, RequisitionModel>(cartLineModel);
            // Pricing and QuoteRequired come straight from the product DTO and replace whatever
            // the mapped cart model carried; ProductDto must be non-null here.
            result.Pricing = serviceResult.Requisition.ProductDto.Pricing;
            result.QuoteRequired = serviceResult.Requisition.ProductDto.QuoteRequired;
            // The line collection is mapped on every call. When lines were not requested, it is
            // whatever the handler left, by default the empty collection from
            // GetRequisitionResult's constructor.
            result.RequisitionLineCollection = GetRequisitionLineCollectionMapper.MapResult(serviceResult.RequisitionLineCollection, request);
            result.Uri = UrlHelper.Link("RequisitionV1", new { requisitionId = result.Id }, request);
            result.RequisitionLinesUri = UrlHelper.Link("RequisitionLinesV1", new { requisitionId = result.Id }, request);
            return result;
        }
    }
}
