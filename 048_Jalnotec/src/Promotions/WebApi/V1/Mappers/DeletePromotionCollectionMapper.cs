/*
 * Maps requests to remove every promotion from a cart. The cart id route value becomes the service
 * parameter, and MapResult returns null instead of building a model from the removal result.
 */
using System.Net.Http;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Promotions.Services.Parameters;
using Jalnotec.Promotions.Services.Results;
using Jalnotec.Promotions.WebApi.V1.ApiModels;
using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    public class DeletePromotionCollectionMapper : IDeletePromotionCollectionMapper
    {
        public virtual RemovePromotionCollectionParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            // The cart id string is converted with ToCurrentOrGuid, the same conversion the other
            // promotion mappers use.
            return new RemovePromotionCollectionParameter
            {
                CartId = cartId.ToCurrentOrGuid()
            };
        }

        public virtual PromotionCollectionModel MapResult(RemovePromotionCollectionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
