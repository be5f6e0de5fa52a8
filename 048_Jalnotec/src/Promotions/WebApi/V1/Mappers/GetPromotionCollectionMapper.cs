/*
 * Maps the cart id into a collection query and builds the response from the query result. Each
 * PromotionDto is wrapped in a GetPromotionResult and passed through the single-promotion mapper.
 * That way every item gets the same field mapping and the same "PromotionV1" link as a single GET.
 * The request is forwarded so that mapper can read the cart id from it.
 */
using System.Linq;
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class GetPromotionCollectionMapper : IGetPromotionCollectionMapper
    {
        /// <summary>
        /// The single-promotion mapper, reused here for per-item conversion.
        /// </summary>
        protected readonly IGetPromotionMapper GetPromotionMapper;

        public GetPromotionCollectionMapper(IGetPromotionMapper getPromotionMapper)
        {
            this.GetPromotionMapper = getPromotionMapper;
        }

        public virtual GetPromotionCollectionParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            return new GetPromotionCollectionParameter
            {
                CartId = cartId.ToCurrentOrGuid()
            };
        }

        public virtual PromotionCollectionModel MapResult(GetPromotionCollectionResult serviceResult, HttpRequestMessage request)
        {
            // ToList runs the projection immediately. An empty Promotions collection gives an
            // empty list, while a null one makes Select throw.
            return new PromotionCollectionModel
            {
                Promotions = serviceResult.Promotions.Select(
                    promotionDto => this.GetPromotionMapper.MapResult(
                        new GetPromotionResult { Promotion = promotionDto },
                        request)).ToList()
            };
        }
    }
}
