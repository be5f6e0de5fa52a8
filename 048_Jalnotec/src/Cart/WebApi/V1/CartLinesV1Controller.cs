/*
 * Exposes HTTP endpoints for the lines of one cart: listing, reading, adding one line or a batch,
 * copying a wish list in, updating, removing one line and clearing them all. Each action gives
 * ExecuteAsync from BaseApiController three things: a mapper, an ICartService method wrapped as a
 * Func, and the request input. The type arguments name, in order, the mapper, that input type, the
 * service parameter, the service result and the response model. The controller holds only injected
 * services, so no state carries from one request to the next.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Cart.Services;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Cart.WebApi.V1.ApiModels;
using Jalnotec.Cart.WebApi.V1.Mappers.Interfaces;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;

namespace Jalnotec.Cart.WebApi.V1
{
    [Route("api/v1/carts/{cartId}/cartlines")]
    public class CartLinesV1Controller : BaseApiController
    {
        private readonly ICartService cartService;
        private readonly IBatchCartLineMapper batchCartLineMapper;
        private readonly IGetCartLineCollectionMapper getCartLineCollectionMapper;
        private readonly IGetCartLineMapper getCartLineMapper;
        private readonly IPostCartLineMapper postCartLineMapper;
        private readonly IPatchCartLineMapper patchCartLineMapper;
        private readonly IDeleteCartLineMapper deleteCartLineMapper;
        private readonly IDeleteCartLineCollectionMapper deleteCartLineCollectionMapper;
        private readonly IPostWishListToCartMapper postWishListToCartMapper;

        /// <summary>
        /// Every dependency is injected; the cookie manager goes only to the base class, and the
        /// rest are kept for the actions below.
        /// </summary>
        public CartLinesV1Controller(
          ICookieManager cookieManager,
          ICartService cartService,
          IBatchCartLineMapper batchCartLineMapper,
          IGetCartLineCollectionMapper getCartLineCollectionMapper,
          IGetCartLineMapper getCartLineMapper,
          IPostCartLineMapper postCartLineMapper,
          IPatchCartLineMapper patchCartLineMapper,
          IDeleteCartLineMapper deleteCartLineMapper,
          IDeleteCartLineCollectionMapper deleteCartLineCollectionMapper,
            IPostWishListToCartMapper postWishListToCartMapper
          )
            : base(cookieManager)
        {
            this.cartService = cartService;
            this.batchCartLineMapper = batchCartLineMapper;
            this.getCartLineCollectionMapper = getCartLineCollectionMapper;
            this.getCartLineMapper = getCartLineMapper;
            this.postCartLineMapper = postCartLineMapper;
            this.patchCartLineMapper = patchCartLineMapper;
            this.deleteCartLineMapper = deleteCartLineMapper;
            this.deleteCartLineCollectionMapper = deleteCartLineCollectionMapper;
            this.postWishListToCartMapper = postWishListToCartMapper;
        }

        [Route("", Name = "CartLinesV1")]
        [ResponseType(typeof(CartLineCollectionModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetCollectionAsync(
          [FromUri] CartLineCollectionParameter cartLineCollectionParameter)
        {
            // Query-string values bind into CartLineCollectionParameter through FromUri, and that
            // object is the input paired by the mapper type with GetCartLineCollectionParameter.
            return this.ExecuteAsync<IGetCartLineCollectionMapper, CartLineCollectionParameter, GetCartLineCollectionParameter, GetCartLineCollectionResult, CartLineCollectionModel>(this.getCartLineCollectionMapper, new Func<GetCartLineCollectionParameter, GetCartLineCollectionResult>(this.cartService.GetCartLineCollection), cartLineCollectionParameter);
        }

        [Route("{cartLineId}", Name = "CartLineV1")]
        [ResponseType(typeof(CartLineModel))]
        [HttpGet]
        public Task<IHttpActionResult> GetAsync(string cartId, string cartLineId)
        {
            // The mapper input is just the cart line id string, which the mapper type pairs with
            // GetCartLineParameter before GetCartLine is called.
            return this.ExecuteAsync<IGetCartLineMapper, string, GetCartLineParameter, GetCartLineResult, CartLineModel>(this.getCartLineMapper, new Func<GetCartLineParameter, GetCartLineResult>(this.cartService.GetCartLine), cartLineId);
        }

        /// <summary>
        /// The literal batch segment gives multi-line adds their own POST template, apart from the
        /// empty template that PostAsync answers for a single line.
        /// </summary>
        [Route("batch", Name = "CreateCartLinesV1")]
        [ResponseType(typeof(CartLineCollectionModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostCollectionAsync(
          string cartId,
          [FromBody] CartLineCollectionModel cartLineCollectionModel)
        {
            // The body and the response share the CartLineCollectionModel type; the response side
            // is filled from AddCartLineCollectionResult.
            return this.ExecuteAsync<IBatchCartLineMapper, CartLineCollectionModel, AddCartLineCollectionParameter, AddCartLineCollectionResult, CartLineCollectionModel>(this.batchCartLineMapper, new Func<AddCartLineCollectionParameter, AddCartLineCollectionResult>(this.cartService.AddCartLineCollection), cartLineCollectionModel);
        }

        /// <summary>
        /// The template spells the value wishlistid while the parameter is wishListId; Web API
        /// route values bind without regard to case, so the two still match.
        /// </summary>
        [Route("wishlist/{wishlistid}")]
        [ResponseType(typeof(CartLineCollectionModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostWishListAsync(
          string cartId,
          Guid wishListId,
          AddWishListToCartModel addWishListToCartModel)
        {
            // A missing body is replaced by a new model so the route values below can be written
            // onto it without a null reference.
            addWishListToCartModel = addWishListToCartModel ?? new AddWishListToCartModel();
            // Route values overwrite any CartId or WishListId sent in the body; the cartId string
            // goes through ToCurrentOrGuid before it is stored.
            addWishListToCartModel.CartId = cartId.ToCurrentOrGuid();
            addWishListToCartModel.WishListId = wishListId;

            return this.ExecuteAsync<IPostWishListToCartMapper, AddWishListToCartModel, AddWishListToCartParameter, AddWishListToCartResult, CartLineCollectionModel>(this.postWishListToCartMapper, new Func<AddWishListToCartParameter, AddWishListToCartResult>(this.cartService.AddWishListToCart), addWishListToCartModel);
        }

        [Route("", Name = "CreateCartLineV1")]
        [ResponseType(typeof(CartLineModel))]
        [HttpPost]
        public Task<IHttpActionResult> PostAsync(
          string cartId,
          [FromBody] CartLineModel cartLineModel)
        {
            // The body model alone is handed to ExecuteAsync as input; the cartId route value is
            // bound but not passed along here.
            return this.ExecuteAsync<IPostCartLineMapper, CartLineModel, AddCartLineParameter, AddCartLineResult, CartLineModel>(this.postCartLineMapper, new Func<AddCartLineParameter, AddCartLineResult>(this.cartService.AddCartLine), cartLineModel);
        }

        [Route("{cartlineid}")]
        [ResponseType(typeof(CartLineModel))]
        [HttpPatch]
        public Task<IHttpActionResult> PatchAsync(
          string cartId,
          string cartLineId,
          [FromBody] CartLineModel cartLineModel)
        {
            // As with the post, only the body model becomes the mapper input for UpdateCartLine.
            return this.ExecuteAsync<IPatchCartLineMapper, CartLineModel, UpdateCartLineParameter, UpdateCartLineResult, CartLineModel>(this.patchCartLineMapper, new Func<UpdateCartLineParameter, UpdateCartLineResult>(this.cartService.UpdateCartLine), cartLineModel);
        }

        [Route("{cartlineid}")]
        [ResponseType(typeof(CartLineModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteAsync(string cartId, string cartLineId)
        {
            // Removes one line by its id and answers with a CartLineModel built from
            // RemoveCartLineResult.
            return this.ExecuteAsync<IDeleteCartLineMapper, string, RemoveCartLineParameter, RemoveCartLineResult, CartLineModel>(this.deleteCartLineMapper, new Func<RemoveCartLineParameter, RemoveCartLineResult>(this.cartService.RemoveCartLine), cartLineId);
        }

        [Route("")]
        [ResponseType(typeof(CartModel))]
        [HttpDelete]
        public Task<IHttpActionResult> DeleteCartLinesAsync(string cartId)
        {
            // Clears every line of the cart: the input here is the cart id, not a line id, and the
            // response is a whole CartModel rather than a line collection.
            return this.ExecuteAsync<IDeleteCartLineCollectionMapper, string, RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult, CartModel>(this.deleteCartLineCollectionMapper, new Func<RemoveCartLineCollectionParameter, RemoveCartLineCollectionResult>(this.cartService.RemoveCartLineCollection), cartId);
        }
    }
}
