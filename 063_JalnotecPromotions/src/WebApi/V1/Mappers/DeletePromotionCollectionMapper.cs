/*
 * Turns a request to clear a cart's promotions into the service parameter by converting the
 * route's cart id with ToCurrentOrGuid and placing it in a RemovePromotionCollectionParameter.
 */
namespace Jalnotec.Promotions.WebApi.V1.Mappers
{
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Promotions.Services.Parameters;
    using Jalnotec.Promotions.Services.Results;
    using Jalnotec.Promotions.WebApi.V1.ApiModels;
    using Jalnotec.Promotions.WebApi.V1.Mappers.Interfaces;

    public class DeletePromotionCollectionMapper : IDeletePromotionCollectionMapper
    {
        /// <summary>
        /// The request argument is not read, so only the cart id string shapes the parameter.
        /// </summary>
        public virtual RemovePromotionCollectionParameter MapParameter(string cartId, HttpRequestMessage request)
        {
            return new RemovePromotionCollectionParameter {CartId = cartId.ToCurrentOrGuid()};
        }

        public virtual PromotionCollectionModel MapResult(RemovePromotionCollectionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
