/*
 * Builds the parameter for removing a cart's line collection, passing the incoming string through
 * ToCurrentOrGuid as the cart id. MapResult ignores the service result and returns null, so no
 * cart model is produced.
 */
using System.Net.Http;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    public class DeleteCartLineCollectionMapper : IDeleteCartLineCollectionMapper
    {
        public virtual RemoveCartLineCollectionParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            return new RemoveCartLineCollectionParameter { CartId = apiParameter.ToCurrentOrGuid() };
        }

        public virtual CartModel MapResult(RemoveCartLineCollectionResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
