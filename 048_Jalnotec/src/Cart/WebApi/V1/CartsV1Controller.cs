/*
 * Exposes HTTP endpoints for carts themselves, plus the cart settings: list, read, create, patch
 * and delete. Each one runs through BaseApiController.ExecuteAsync with a mapper and an
 * ICartService method. The mapper named by the first type argument works between the API model
 * types and the service parameter and result types named by the others. Only injected services are
 * held, with no per-request state.
 */
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Cart.WebApi.V1
{
    [Route("api/v1/carts")]
    public class CartsV1Controller : BaseApiController
    {
        private readonly ICartService cartService;
        private readonly IGetCartSettingsMapper getCartSettingsMapper;
        private readonly IGetCartCollectionMapper getCartCollectionMapper;
        private readonly IGetCartMapper getCartMapper;
        private readonly IPatchCartMapper patchCartMapper;
        private readonly IDeleteCartMapper deleteCartMapper;
        private readonly IPostCartMapper postCartMapper;

        public CartsV1Controller(
          ICookieManager cookieManager,
          ICartService cartService,
          IGetCartSettingsMapper getCartSettingsMapper,
          IGetCartCollectionMapper getCartCollectionMapper,
          IGetCartMapper getCartMapper,
          IPatchCartMapper patchCartMapper,
          IDeleteCartMapper deleteCartMapper,
          IPostCartMapper postCartMapper)
            : base(cookieManager)
        {
            this.cartService = cartService;
            this.getCartSettingsMapper = getCartSettingsMapper;
            this.getCartCollectionMapper = getCartCollectionMapper;
            this.getCartMapper = getCartMapper;
            this.patchCartMapper = patchCartMapper;
            this.deleteCartMapper = deleteCartMapper;
            this.postCartMapper = postCartMapper;
        }

        /// <summary>
        /// The leading ~ roots this template at the application, so cart settings are served
        /// outside the carts path.
        /// </summary>
        [HttpGet]
        [Route("~/api/v1/settings/cart", Name = "CartSettingsV1")]
        [ResponseType(typeof(CartSettingsModel))]
        public Task<IHttpActionResult> GetSettingsAsync()
        {
            // The request carries no data, so string.Empty is the mapper input; GetSettings is
            // given as a method group rather than wrapped in new Func, which yields the same
            // delegate.
            return ExecuteAsync<IGetCartSettingsMapper, string, Core.Services.GetSettingsParameter, GetCartSettingsResult, CartSettingsModel>(getCartSettingsMapper, cartService.GetSettings, string.Empty);
        }

        /// <summary>
        /// Within this controller only this action carries RememberUserAuthorize; the other cart
        /// endpoints declare no authorization attribute of their own.
        /// </summary>
        [RememberUserAuthorize]
        [Route("", Name = "CartsV1")]
        [ResponseType(typeof(CartCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync([FromUri] CartCollectionParameter parameter)
        {
            return this.ExecuteAsync<IGetCartCollectionMapper, CartCollectionParameter, GetCartCollectionParameter, GetCartCollectionResult, CartCollectionModel>(this.getCartCollectionMapper, new System.Func<GetCartCollectionParameter, GetCartCollectionResult>(this.cartService.GetCartCollection), parameter);
        }

        [Route("{cartid}", Name = "CartV1")]
        [ResponseType(typeof(CartModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string cartId)
        {
            // The cart id string from the route is the mapper input for GetCart.
            return this.ExecuteAsync<IGetCartMapper, string, GetCartParameter, GetCartResult, CartModel>(this.getCartMapper, new System.Func<GetCartParameter, GetCartResult>(this.cartService.GetCart), cartId);
        }

        [Route("{cartid}")]
        [ResponseType(typeof(CartModel))]
        [HttpPatch]
        public Task<IHttpActionResult> PatchAsync(
          string cartId,
          [FromBody] CartModel cartModel)
        {
            // A missing body short-circuits to a 200 response with null content, so UpdateCart
            // never runs and the cart stays as it is.
            return cartModel == null
                ? Task.FromResult((IHttpActionResult)Ok(cartModel))
                : this.ExecuteAsync<IPatchCartMapper, CartModel, UpdateCartParameter, UpdateCartResult, CartModel>(this.patchCartMapper, new System.Func<UpdateCartParameter, UpdateCartResult>(this.cartService.UpdateCart), cartModel);
        }

        [Route("{cartid}")]
        [ResponseType(typeof(CartModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync(string cartId)
        {
            // Deletes the cart named by the route and answers with a CartModel built from
            // RemoveCartResult.
            return this.ExecuteAsync<IDeleteCartMapper, string, RemoveCartParameter, RemoveCartResult, CartModel>(this.deleteCartMapper, new System.Func<RemoveCartParameter, RemoveCartResult>(this.cartService.RemoveCart), cartId);
        }

        /// <summary>
        /// No verb attribute is present, so Web API selects POST from the Post prefix of the method
        /// name.
        /// </summary>
        [Route("")]
        [ResponseType(typeof(CartModel))]
        public Task<IHttpActionResult> PostAsync(
          [FromBody] AddCartModel addCartModel)
        {
            return this.ExecuteAsync<IPostCartMapper, AddCartModel, AddCartParameter, AddCartResult, CartModel>(this.postCartMapper, new System.Func<AddCartParameter, AddCartResult>(this.cartService.AddCart), addCartModel);
        }
    }
}
