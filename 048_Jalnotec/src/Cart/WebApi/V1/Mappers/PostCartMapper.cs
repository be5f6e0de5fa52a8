/*
 * Creates a cart from the request body and returns it in the same shape as a fetched cart, by
 * passing the embedded cart result to the get-cart mapper.
 */
namespace Jalnotec.Cart.WebApi.V1.Mappers
{
    using System.Net.Http;

    using Jalnotec.Cart.WebApi.V1.ApiModels;
    using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;

    public class PostCartMapper : IPostCartMapper, IDependency
    {
        protected readonly IGetCartMapper GetCartMapper;

        public PostCartMapper(IGetCartMapper getCartMapper)
        {
            this.GetCartMapper = getCartMapper;
        }

        /// <summary>
        /// Only ship-to, bill-to, notes and VMI location are taken from the body. Null notes become
        /// an empty string, and the request itself is unused.
        /// </summary>
        public virtual Services.Parameters.AddCartParameter MapParameter(AddCartModel cartModel, HttpRequestMessage request)
        {
            return new Services.Parameters.AddCartParameter
            {
                ShipToId = cartModel.ShipToId,
                BillToId = cartModel.BillToId,
                Notes = cartModel.Notes ?? string.Empty,
                VmiLocationId = cartModel.VmiLocationId
            };
        }

        public virtual CartModel MapResult(Services.Results.AddCartResult serviceResult, HttpRequestMessage request)
        {
            return this.GetCartMapper.MapResult(serviceResult.GetCartResult, request);
        }
    }
}
