/*
 * Exposes the wish list line endpoints under a single wish list: reading lines, adding one line or
 * a batch, updating one or a batch, and deleting one or a batch. Each action only picks a mapper,
 * a WishListService method and the bound input, and hands the three to the inherited ExecuteAsync.
 * The wish list id in the route is not passed on as an argument. Mappers such as the batch and
 * delete ones read it from the request's route data instead, so that segment has to stay in the
 * route template.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Attributes;
using Jalnotec.WishLists.Services;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.WishLists.WebApi.V1
{
    using Microsoft.AspNetCore.Mvc;

    /// <summary>
    /// WishListLinesV1Controller class
    /// </summary>
    [Route("api/v1/wishlists/{wishlistId}/lines")]
    public class WishListLinesV1Controller : BaseApiController
    {
        /// <summary>
        /// Protected and so reachable from subclasses, unlike the mapper fields, which are private.
        /// </summary>
        protected readonly IWishListService WishListService;
        /// <summary>
        /// One mapper per action; each is paired with exactly one service method in the action that
        /// uses it.
        /// </summary>
        private readonly IGetWishListLineCollectionMapper _getWishListLinesMapper;
        private readonly IPostWishListLineMapper _postWishListLineMapper;
        private readonly IBatchWishListLineMapper _batchWishListLineMapper;
        private readonly IPatchWishListLineMapper _patchWishListLineMapper;
        private readonly IPatchWishListLineCollectionMapper _patchWishListLineCollectionMapper;
        private readonly IDeleteWishListLineMapper _deleteWishListLineMapper;
        private readonly IDeleteWishListLineCollectionMapper _deleteWishListLineCollectionMapper;

        /// <summary>
        /// All collaborators are injected; cookieManager goes only to the base controller, and the
        /// rest are kept for the actions.
        /// </summary>
        public WishListLinesV1Controller(
            ICookieManager cookieManager,
            IWishListService wishListService,
            IGetWishListLineCollectionMapper getWishListLinesMapper,
            IPostWishListLineMapper postWishListLineMapper,
            IBatchWishListLineMapper batchWishListLineMapper,
            IPatchWishListLineMapper patchWishListLineMapper,
            IPatchWishListLineCollectionMapper patchWishListLineCollectionMapper,
            IDeleteWishListLineMapper deleteWishListLineMapper,
            IDeleteWishListLineCollectionMapper deleteWishListLineCollectionMapper)
            : base(cookieManager)
        {
            this.WishListService = wishListService;
            this._getWishListLinesMapper = getWishListLinesMapper;
            this._postWishListLineMapper = postWishListLineMapper;
            this._batchWishListLineMapper = batchWishListLineMapper;
            this._patchWishListLineMapper = patchWishListLineMapper;
            this._patchWishListLineCollectionMapper = patchWishListLineCollectionMapper;
            this._deleteWishListLineMapper = deleteWishListLineMapper;
            this._deleteWishListLineCollectionMapper = deleteWishListLineCollectionMapper;
        }

        /// <summary>
        /// Batches the wish list line.
        /// </summary>
        /// <param name="model">The wishlist line model.</param>
        [HttpPost]
        [Route("batch")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListLineCollectionModel))]
        public Task<IActionResult> BatchAsync([FromBody] WishListLineCollectionModel model)
        {
            // BatchWishListLineMapper takes the wish list id, and an optional copyFromWishListId,
            // from route data, so only the body model is handed on. The response model is always
            // an empty line collection.
            return ExecuteAsync(this._batchWishListLineMapper, this.WishListService.AddWishListLineCollection, model);
        }

        /// <summary>
        /// Adds the product to the wishlist specified.
        /// </summary>
        /// <param name="wishListId">The wishlist id to add the product.</param>
        /// <param name="model">The wish list line model.</param>
        /// <param name="parameter">The service parameters for the cookie id and user id.</param>
        /// <param name="ensureAddedToWishList">if set to <c>true</c> [ensure added to wish list].</param>
        /// <param name="copyFromWishListId">The copy from wish list id.</param>
        [HttpPost]
        [Route("")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListLineModel))]
        public Task<IActionResult> PostAsync(Guid wishListId, [FromBody] WishListLineModel model, [FromUri] AddWishListLineParameter parameter, bool ensureAddedToWishList = false, [FromUri] Guid? copyFromWishListId = null)
        {
            // A POST to the collection route itself adds a single line, while a POST to
            // lines/batch goes through BatchAsync above.
            return ExecuteAsync(this._postWishListLineMapper, this.WishListService.AddWishListLine, model);
        }

        /// <summary>
        /// Gets the wish list lines.
        /// </summary>
        /// <param name="wishListId">The wish list Id to retrieve.</param>
        /// <param name="parameter">The get wish list lines parameter.</param>
        [HttpGet]
        [Route("")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListLineCollectionModel))]
        public Task<IActionResult> GetCollectionAsync(Guid wishListId, [FromUri] WishListLineCollectionParameter parameter)
        {
            // The query-bound parameter, not a body, is the input here, so the collection mapper
            // works from query values.
            return ExecuteAsync(this._getWishListLinesMapper, this.WishListService.GetWishListLineCollection, parameter);
        }

        /// <summary>
        /// Partially updates the given id.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="wishListLineId">The wish list line id to update.</param>
        /// <param name="model">The wish list line model.</param>
        [HttpPatch]
        [Route("{wishListLineId}")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListLineModel))]
        public Task<IActionResult> PatchAsync(Guid wishListId, Guid wishListLineId, [FromBody] WishListLineModel model)
        {
            // A PATCH to lines/batch reaches the collection overload below, because a literal
            // segment takes precedence over a parameter segment in attribute routing. Any other
            // segment is bound here as the line id.
            return ExecuteAsync(this._patchWishListLineMapper, this.WishListService.UpdateWishListLine, model);
        }

        /// <summary>
        /// Partially updates a collection of the wishlist line.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="model">The wish list line model.</param>
        [HttpPatch]
        [Route("batch")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListLineCollectionModel))]
        public Task<IActionResult> PatchAsync(Guid wishListId, [FromBody] WishListLineCollectionModel model)
        {
            // The whole line collection from the body goes to UpdateWishListLineCollection in a
            // single call.
            return ExecuteAsync(this._patchWishListLineCollectionMapper, this.WishListService.UpdateWishListLineCollection, model);
        }

        /// <summary>
        /// Deletes an existing wishlist line.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="wishListLineId">The wish list line id to update.</param>
        [HttpDelete]
        [Route("{wishListLineId}")]
        [RememberUserAuthorize]
        public Task<IActionResult> DeleteAsync(Guid wishListId, Guid wishListLineId)
        {
            // Only the line id is handed on. DeleteWishListLineMapper takes the owning list id
            // from route data and returns null, so no line model is built from the result.
            return ExecuteAsync(this._deleteWishListLineMapper, this.WishListService.RemoveWishListLine, wishListLineId);
        }

        /// <summary>
        /// Deletes a collection on the wishlist iines.
        /// </summary>
        /// <param name="wishListId">The wish list id.</param>
        /// <param name="wishListLineIds">The wish list line ids.</param>
        [HttpDelete]
        [Route("batch")]
        [RememberUserAuthorize]
        public Task<IActionResult> DeleteAsync(Guid wishListId, [FromUri] ICollection<Guid> wishListLineIds)
        {
            // Line ids come from the query string. DeleteWishListLineCollectionMapper joins them
            // with the route's wish list id and also returns null as its model.
            return ExecuteAsync(this._deleteWishListLineCollectionMapper, this.WishListService.RemoveWishListLineCollection, wishListLineIds);
        }
    }
}
