/*
 * Exposes the wish list endpoints: settings, listing, reading, creating, updating, deleting,
 * sharing, invites, send-a-copy, schedules, tags and sending a PDF. Every action follows one
 * pattern: pick a mapper, a service method and the bound input, then hand them to the inherited
 * ExecuteAsync. Nearly all calls go to WishListService; only the PDF action uses the separate
 * IWishListPdfService. Where an action passes only the body, mappers that need the list id, such
 * as the tag batch mapper, read it from the route's wishlistid segment.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Services;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Attributes;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

using Jalnotec.Core.Plugins.Utilities;

namespace Jalnotec.WishLists.WebApi.V1
{

    /// <summary>
    /// WishListsV1Controller class
    /// </summary>
    [Route("api/v1/wishlists")]
    public class WishListsV1Controller : BaseApiController
    {
        /// <summary>
        /// Private here, unlike the protected service field of the line controller, so subclasses
        /// cannot reach it.
        /// </summary>
        private readonly IWishListService WishListService;
        /// <summary>
        /// Each mapper field serves exactly one action below.
        /// </summary>
        private readonly IGetWishListCollectionMapper _getWishListsMapper;
        private readonly IGetWishListMapper _getWishListMapper;
        private readonly IGetWishListSettingsMapper _getWishListSettingsMapper;
        private readonly IPostWishListMapper _postWishListMapper;
        private readonly IDeleteWishListMapper _deleteWishListMapper;
        private readonly IDeleteWishListShareMapper _deleteWishListShareMapper;
        private readonly IPatchWishListMapper _patchWishListMapper;
        private readonly IPatchWishListInviteMapper _patchWishListInviteMapper;
        private readonly IPatchWishListSendACopyMapper _patchWishListSendACopyMapper;
        private readonly IPatchWishListScheduleMapper _patchWishListScheduleMapper;
        private readonly IBatchWishListTagCollectionMapper _batchWishListTagCollectionMapper;
        private readonly IDeleteWishListTagCollectionMapper _deleteWishListTagCollectionMapper;
        /// <summary>
        /// Used only by SendWishListPdfAsync; every other action goes through WishListService.
        /// </summary>
        private readonly IWishListPdfService _wishListPdfService;
        private readonly ISendWishListPdfMapper _sendWishListPdfMapper;

        /// <summary>
        /// All collaborators are injected; only cookieManager goes to the base controller, and the
        /// rest are kept for the actions.
        /// </summary>
        public WishListsV1Controller(
            ICookieManager cookieManager,
            IWishListService wishListService,
            IGetWishListCollectionMapper getWishListsMapper,
            IGetWishListMapper getWishListMapper,
            IGetWishListSettingsMapper getWishListSettingsMapper,
            IPostWishListMapper postWishListMapper,
            IDeleteWishListMapper deleteWishListMapper,
            IDeleteWishListShareMapper deleteWishListShareMapper,
            IPatchWishListMapper patchWishListMapper,
            IPatchWishListInviteMapper patchWishListInviteMapper,
            IPatchWishListSendACopyMapper patchWishListSendACopyMapper,
            IPatchWishListScheduleMapper patchWishListScheduleMapper,
            IBatchWishListTagCollectionMapper batchWishListTagCollectionMapper,
            IDeleteWishListTagCollectionMapper deleteWishListTagCollectionMapper,
            IWishListPdfService wishListPdfService,
            ISendWishListPdfMapper sendWishListPdfMapper)
            : base(cookieManager)
        {
            this.WishListService = wishListService;
            this._getWishListsMapper = getWishListsMapper;
            this._getWishListMapper = getWishListMapper;
            this._getWishListSettingsMapper = getWishListSettingsMapper;
            this._postWishListMapper = postWishListMapper;
            this._deleteWishListMapper = deleteWishListMapper;
            this._deleteWishListShareMapper = deleteWishListShareMapper;
            this._patchWishListMapper = patchWishListMapper;
            this._patchWishListInviteMapper = patchWishListInviteMapper;
            this._patchWishListSendACopyMapper = patchWishListSendACopyMapper;
            this._patchWishListScheduleMapper = patchWishListScheduleMapper;
            this._batchWishListTagCollectionMapper = batchWishListTagCollectionMapper;
            this._deleteWishListTagCollectionMapper = deleteWishListTagCollectionMapper;
            this._wishListPdfService = wishListPdfService;
            this._sendWishListPdfMapper = sendWishListPdfMapper;
        }

        /// <summary>
        /// Gets the wish list settings. Does not need to be logged in user.
        /// </summary>
        [HttpGet]
        [Route("~/api/v1/settings/wishlist")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListSettingsModel))]
        public Task<IHttpActionResult> GetSettingsAsync()
        {
            // The route starts with "~/", so it ignores the controller's api/v1/wishlists prefix
            // and is served at api/v1/settings/wishlist. No request data is bound, so string.Empty
            // is the input handed on.
            return ExecuteAsync(this._getWishListSettingsMapper, this.WishListService.GetSettings, string.Empty);
        }

        /// <summary>
        /// Gets the wish lists.
        /// </summary>
        [HttpGet]
        [Route("", Name = "WishListsV1")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListCollectionModel))]
        public Task<IHttpActionResult> GetCollectionAsync()
        {
            // The route name WishListsV1 lets link generation target this collection. Nothing is
            // bound from the request, so string.Empty is the input handed on.
            return ExecuteAsync(this._getWishListsMapper, this.WishListService.GetWishListCollection, string.Empty);
        }

        /// <summary>
        /// Gets the wish list specified by the ID.
        /// </summary>
        /// <param name="wishListId">The ID of the wish list.</param>
        /// <param name="parameter">The wish list parameter.</param>
        [HttpGet]
        [Route("{wishListId:guid}", Name = "WishListV1")]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> GetAsync(Guid wishListId, [FromUri] WishListParameter parameter)
        {
            // The route named WishListV1 matches only a GUID-shaped segment. The query-bound
            // WishListParameter, not wishListId, is what the mapper receives.
            return ExecuteAsync(this._getWishListMapper, this.WishListService.GetWishList, parameter);
        }

        /// <summary>
        /// Posts the wish list.
        /// </summary>
        /// <param name="wishListModel">The wish list model.</param>
        [HttpPost]
        [Route("")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> PostAsync([FromBody] WishListModel wishListModel)
        {
            // The body model is the only input handed to the mapper for AddWishList.
            return ExecuteAsync(this._postWishListMapper, this.WishListService.AddWishList, wishListModel);
        }

        /// <summary>
        /// Deletes the wish list specified by the ID.
        /// </summary>
        /// <param name="wishListId">The ID of the wish list.</param>
        [HttpDelete]
        [Route("{wishListId:guid}")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> DeleteAsync(Guid wishListId)
        {
            // DeleteWishListMapper wraps wishListId in a RemoveWishListParameter without reading
            // the request. Its MapResult returns null, so no WishListModel is built from the
            // removal result.
            return ExecuteAsync(this._deleteWishListMapper, this.WishListService.RemoveWishList, wishListId);
        }

        /// <summary>
        /// Deletes a share off of the wishlist specified by the ID.
        /// </summary>
        /// <param name="wishListId">The ID of the wish list.</param>
        /// <param name="wishListShareId">The ID of share.</param>
        [HttpDelete]
        [Route("{wishListId:guid}/share/{wishListShareId}")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> DeleteShareAsync(Guid wishListId, Guid? wishListShareId)
        {
            return ExecuteAsync(this._deleteWishListShareMapper, this.WishListService.RemoveWishListShare, wishListId);
        }

        /// <summary>
        /// Partially updates a wish list.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="model">The wishlist model.</param>
        [HttpPatch]
        [Route("{wishListId:guid}")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> PatchAsync(Guid wishListId, [FromBody] WishListModel model)
        {
            // Because of the guid constraint, a PATCH to activateinvite can never bind here and
            // always reaches PatchInviteAsync below.
            return ExecuteAsync(this._patchWishListMapper, this.WishListService.UpdateWishList, model);
        }

        /// <summary>
        /// Updates the available wishlist invite.
        /// </summary>
        /// <param name="parameter">The wishlist invite parameter.</param>
        [HttpPatch]
        [Route("activateinvite")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> PatchInviteAsync([FromBody] WishListInviteParameter parameter)
        {
            // The body is bound directly to WishListInviteParameter rather than to an API model,
            // and that object is the input handed to the invite mapper.
            return ExecuteAsync(this._patchWishListInviteMapper, this.WishListService.UpdateWishListInvite, parameter);
        }

        /// <summary>
        /// Partially updates the send a copy on the wish list specified by the wish list id.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="wishListModel">The wish list model.</param>
        [HttpPatch]
        [Route("{wishlistid:guid}/sendacopy")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> PatchSendACopyAsync(Guid wishListId, [FromBody] WishListModel wishListModel)
        {
            // Only the body model is handed on to the send-a-copy mapper, while the list id stays
            // in the route's wishlistid segment.
            return ExecuteAsync(this._patchWishListSendACopyMapper, this.WishListService.UpdateWishListSendACopy, wishListModel);
        }

        /// <summary>
        /// Partially updates the schedule on the wish list specified by the wish list id.
        /// </summary>
        /// <param name="wishListId">The wish list id to update.</param>
        /// <param name="wishListModel">The wish list model.</param>
        [HttpPatch]
        [Route("{wishlistid:guid}/schedule")]
        [RememberUserAuthorize]
        [ResponseType(typeof(WishListModel))]
        public Task<IHttpActionResult> PatchScheduleAsync(Guid wishListId, [FromBody] WishListModel wishListModel)
        {
            // Same shape as PatchSendACopyAsync, but paired with the schedule mapper and
            // UpdateWishListSchedule.
            return ExecuteAsync(this._patchWishListScheduleMapper, this.WishListService.UpdateWishListSchedule, wishListModel);
        }

        /// <summary>
        /// Add a collection of tags based on a wish list id
        /// </summary>
        /// <param name="wishListId">The wish list id</param>
        /// <param name="wishListTagCollectionModel">The wish list tag collection model</param>
        [HttpPost]
        [Route("{wishlistid:guid}/tags/batch")]
        [ResponseType(typeof(WishListTagCollectionModel))]
        public Task<IHttpActionResult> PostTagsCollectionAsync(Guid wishListId, [FromBody] WishListTagCollectionModel
            wishListTagCollectionModel)
        {
            // BatchWishListTagCollectionMapper reads the list id from the route's wishlistid
            // value, which the guid constraint makes GUID-shaped before ToGuid converts it. A body
            // without tags produces an empty parameter collection, and the response is always an
            // empty tag collection.
            return ExecuteAsync(this._batchWishListTagCollectionMapper, this.WishListService.AddWishListTagCollection, wishListTagCollectionModel);
        }

        /// <summary>
        /// deletes a collection of tags
        /// </summary>
        /// <param name="wishListId">The wish list id</param>
        /// <param name="wishListTagIds">The collection of wish list tag ids to remove</param>
        [HttpDelete]
        [Route("{wishlistid:guid}/tags/batch")]
        [ResponseType(typeof(WishListTagCollectionModel))]
        public Task<IHttpActionResult> DeleteTagsCollectionAsync(Guid wishListId, [FromUri] ICollection<Guid> wishListTagIds)
        {
            // Tag ids come from the query string as a collection and are the only input handed on;
            // the list id stays in the route.
            return ExecuteAsync(this._deleteWishListTagCollectionMapper, this.WishListService.RemoveWishListTagCollection, wishListTagIds);
        }

        /// <summary>
        /// Sends the wish list PDF email to the specified recipients.
        /// </summary>
        /// <param name="wishListId">The wish list ID.</param>
        /// <param name="wishListPdfParameter">The wish list PDF parameter containing the recipients' email addresses.</param>
        [HttpPost]
        [Route("{wishlistid:guid}/send-pdf")]
        [ResponseType(typeof(WishListPdfModel))]
        public Task<IHttpActionResult> SendWishListPdfAsync(Guid wishListId, [FromBody] WishListPdfParameter wishListPdfParameter)
        {
            // The only action not served by WishListService; the PDF parameter bound from the body
            // goes to _wishListPdfService.SendWishListPdf through the PDF mapper.
            return ExecuteAsync(this._sendWishListPdfMapper, this._wishListPdfService.SendWishListPdf, wishListPdfParameter);
        }
    }
}
