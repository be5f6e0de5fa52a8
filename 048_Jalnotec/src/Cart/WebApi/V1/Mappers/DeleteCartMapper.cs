/*
 * Builds the parameter for removing a cart from the id string and the optional "isAlternateCart"
 * query-string value. MapResult returns null, so no cart model is produced.
 */
using System.Net.Http;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;

namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    public class DeleteCartMapper : IDeleteCartMapper
    {
        public virtual RemoveCartParameter MapParameter(string apiParameter, HttpRequestMessage request)
        {
            var parameter = new RemoveCartParameter()
            {
                CartId = apiParameter.ToCurrentOrGuid()
            };
            var queryStringValue =
                request.GetQueryString("isAlternateCart");
            // A missing query value leaves IsAlternateCart null. "true" in any letter case gives
            // true, and any other present value gives false.
            parameter.IsAlternateCart = queryStringValue == null ? null : new bool?(queryStringValue.EqualsIgnoreCase("true"));
            return parameter;
        }

        public virtual CartModel MapResult(RemoveCartResult serviceResult, HttpRequestMessage request)
        {
            return null;
        }
    }
}
