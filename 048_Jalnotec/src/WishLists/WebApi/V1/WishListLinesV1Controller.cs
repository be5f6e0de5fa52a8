/*
 * Exposes the lines of one wish list as HTTP endpoints under a route that carries the wish list
 * id: reading one or all lines, adding one or a batch, patching one or a batch, and deleting one
 * or a batch. Every action works the same way: it passes its mapper for that operation, the
 * matching wish list service method and the bound request input to the inherited ExecuteAsync,
 * whose generic arguments give, in order, the mapper, the input, the service parameter, the
 * service result and the response model types. The controller keeps no state of its own beyond the
 * injected service and mappers.
 */
using System;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;
using Jalnotec.Core.Attributes;
using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.WishLists.Services;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1
{
	[RememberUserAuthorize]
    [Route("api/v1/wishlists/{WishListId}/wishlistlines")]
	public class WishListLinesV1Controller : BaseApiController
	{
		/// <summary>
		/// One service carries every operation; each mapper below is specific to a single action's
		/// input and output types.
		/// </summary>
		private readonly IWishListService wishListService;
		private readonly IGetWishListLineCollectionMapper getWishListLineCollectionMapper;
		private readonly IBatchWishListLineMapper batchWishListLineMapper;
		private readonly IGetWishListLineMapper getWishListLineMapper;
		private readonly IPostWishListLineMapper postWishListLineMapper;
		private readonly IPatchWishListLineMapper patchWishListLineMapper;
		private readonly IPatchWishListLineCollectionMapper patchWishListLineCollectionMapper;
		private readonly IDeleteWishListLineMapper deleteWishListLineMapper;
		private readonly IDeleteWishListLineCollectionMapper deleteWishListLineCollectionMapper;

		/// <summary>
		/// The cookie manager goes only to the base controller; everything else is stored for use
		/// by the actions.
		/// </summary>
		public WishListLinesV1Controller(ICookieManager cookieManager, IWishListService wishListService, IGetWishListLineCollectionMapper getWishListLineCollectionMapper, IBatchWishListLineMapper batchWishListLineMapper, IGetWishListLineMapper getWishListLineMapper, IPostWishListLineMapper postWishListLineMapper, IPatchWishListLineMapper patchWishListLineMapper, IPatchWishListLineCollectionMapper patchWishListLineCollectionMapper, IDeleteWishListLineMapper deleteWishListLineMapper, IDeleteWishListLineCollectionMapper deleteWishListLineCollectionMapper)
			: base(cookieManager)
		{
			this.wishListService = wishListService;
			this.getWishListLineCollectionMapper = getWishListLineCollectionMapper;
			this.batchWishListLineMapper = batchWishListLineMapper;
			this.getWishListLineMapper = getWishListLineMapper;
			this.postWishListLineMapper = postWishListLineMapper;
			this.patchWishListLineMapper = patchWishListLineMapper;
			this.patchWishListLineCollectionMapper = patchWishListLineCollectionMapper;
			this.deleteWishListLineMapper = deleteWishListLineMapper;
			this.deleteWishListLineCollectionMapper = deleteWishListLineCollectionMapper;
		}

		[HttpGet]
        [Route("", Name = "WishListLinesV1")]
		[ResponseType(typeof(WishListLineCollectionModel))]
		public Task<IHttpActionResult> GetCollectionAsync([FromUri]WishListLineCollectionParameter parameter)
		{
			// The whole query string binds to one parameter object, which the mapper turns into
			// the service's collection parameter.
			return this.ExecuteAsync<IGetWishListLineCollectionMapper, WishListLineCollectionParameter, GetWishListLineCollectionParameter, GetWishListLineCollectionResult, WishListLineCollectionModel>(this.getWishListLineCollectionMapper, this.wishListService.GetWishListLineCollection, parameter);
		}

		[HttpGet]
        [Route("{wishListLineId}", Name = "WishListLineV1")]
		[ResponseType(typeof(WishListLineModel))]
		public Task<IHttpActionResult> GetAsync(Guid wishListId, string wishListLineId)
		{
			// Only the line id is handed on, so wishListId from the route takes no part in this
			// call.
			return this.ExecuteAsync<IGetWishListLineMapper, string, GetWishListLineParameter, GetWishListLineResult, WishListLineModel>(this.getWishListLineMapper, this.wishListService.GetWishListLine, wishListLineId);
		}

		[HttpPost]
		[ResponseType(typeof(WishListLineCollectionModel))]
        [Route("batch/{copyFromWishListId:guid?}")]
		public Task<IHttpActionResult> PostCollectionAsync(string wishListId, [FromBody]WishListLineCollectionModel wishListCollectionModel, Guid? copyFromWishListId = null)
		{
			// The body collection is the sole input handed on; the route values in the signature
			// are not passed along here.
			return this.ExecuteAsync<IBatchWishListLineMapper, WishListLineCollectionModel, AddWishListLineCollectionParameter, AddWishListLineCollectionResult, WishListLineCollectionModel>(this.batchWishListLineMapper, this.wishListService.AddWishListLineCollection, wishListCollectionModel);
		}

		[HttpPatch]
		[ResponseType(typeof(WishListLineCollectionModel))]
        [Route("batch")]
		public Task<IHttpActionResult> PatchAsync(string wishListId, [FromBody]UpdateWishListLineCollectionModel updateWishListLineCollectionModel)
		{
			// The body has no reliable wish list id, so the route id is written onto the model
			// before mapping; the service then gets it through the mapped parameter. An empty body
			// binds a null model and this assignment throws before anything is mapped.
			updateWishListLineCollectionModel.WishListId = wishListId.ToGuid();
			return this.ExecuteAsync<IPatchWishListLineCollectionMapper, UpdateWishListLineCollectionModel, UpdateWishListLineCollectionParameter, UpdateWishListLineCollectionResult, WishListLineCollectionModel>(this.patchWishListLineCollectionMapper, this.wishListService.UpdateWishListLineCollection, updateWishListLineCollectionModel);
		}

		[HttpPost]
		[ResponseType(typeof(WishListLineModel))]
        [Route("")]
		public Task<IHttpActionResult> PostAsync(Guid wishListId, [FromBody]WishListLineModel wishListLineModel)
		{
			return this.ExecuteAsync<IPostWishListLineMapper, WishListLineModel, AddWishListLineParameter, AddWishListLineResult, WishListLineModel>(this.postWishListLineMapper, this.wishListService.AddWishListLine, wishListLineModel);
		}

		[HttpPatch]
		[ResponseType(typeof(WishListLineModel))]
                [Route("{wishListLineId:guid}")]
		public Task<IHttpActionResult> PatchByIdAsync(Guid wishListId, Guid wishListLineId, [FromBody]WishListLineModel wishListLineModel)
		{
			return this.ExecuteAsync<IPatchWishListLineMapper, WishListLineModel, UpdateWishListLineParameter, UpdateWishListLineResult, WishListLineModel>(this.patchWishListLineMapper, this.wishListService.UpdateWishListLine, wishListLineModel);
		}

		[HttpDelete]
		[ResponseType(typeof(WishListLineModel))]
                [Route("{wishListLineId}")]
		public Task<IHttpActionResult> DeleteAsync(Guid wishListId, Guid wishListLineId)
		{
			return this.ExecuteAsync<IDeleteWishListLineMapper, Guid, RemoveWishListLineParameter, RemoveWishListLineResult, WishListLineModel>(this.deleteWishListLineMapper, this.wishListService.RemoveWishListLine, wishListLineId);
		}

		[HttpDelete]
		[ResponseType(typeof(WishListLineCollectionModel))]
        [Route("batch")]
		public Task<IHttpActionResult> DeleteCollectionAsync(Guid wishListId, [FromUri]System.Collections.Generic.ICollection<Guid> wishListLineIds)
		{
			return this.ExecuteAsync<IDeleteWishListLineCollectionMapper, System.Collections.Generic.ICollection<Guid>, RemoveWishListLineCollectionParameter, RemoveWishListLineCollectionResult, WishListLineCollectionModel>(this.deleteWishListLineCollectionMapper, this.wishListService.RemoveWishListLines, wishListLineIds);
		}
	}
}
