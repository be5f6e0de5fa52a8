/*
 * Maps a batch update of wish-list lines. MapParameter passes the list id, the IncludeListLines
 * switch and the changed shared-line quantities to the service parameter. MapResult returns an
 * empty collection model when the service reports that lines are not wanted. Otherwise it builds a
 * link and pagination and maps each line result in turn through PatchWishListLineMapper.
 */
using System.Net.Http;

using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class PatchWishListLineCollectionMapper : IPatchWishListLineCollectionMapper
    {
        public PatchWishListLineCollectionMapper(IUrlHelper urlHelper, IRouteDataProvider routeDataProvider, IPatchWishListLineMapper patchWishListLineMapper)
        {
            this.UrlHelper = urlHelper;
            this.RouteDataProvider = routeDataProvider;
            this.PatchWishListLineMapper = patchWishListLineMapper;
        }

        protected IUrlHelper UrlHelper { get; }

        protected IRouteDataProvider RouteDataProvider { get; }

        protected IPatchWishListLineMapper PatchWishListLineMapper { get; }

        public virtual UpdateWishListLineCollectionParameter MapParameter(UpdateWishListLineCollectionModel model, HttpRequestMessage request)
        {
            return new UpdateWishListLineCollectionParameter(model.WishListId, model.IncludeListLines)
            {
                ChangedSharedListLinesQuantities = model.ChangedSharedListLinesQuantities
            };
        }

        public virtual WishListLineCollectionModel MapResult(
            UpdateWishListLineCollectionResult serviceResult,
            HttpRequestMessage request)
        {
            // When IncludeListLines is false, the reply has no Uri, pagination or lines, whatever
            // else the service returned.
            if (!serviceResult.IncludeListLines)
            {
                return new WishListLineCollectionModel();
            }

            // The link uses the WishListLinesV1 route, with a cartId value read from the request's
            // cartid route value.
            var model = new WishListLineCollectionModel
            {
                Uri = this.UrlHelper.Link("WishListLinesV1", new { cartId = this.RouteDataProvider.GetRouteValue(request, "cartid") }, request),
                Pagination = new PaginationModel(serviceResult),
            };

            // Lines keep the order of UpdateWishListLineResultCollection, and each is mapped with
            // the same request.
            foreach (var updateWishListLineResult in serviceResult.UpdateWishListLineResultCollection)
            {
                var wishListLineModel = this.PatchWishListLineMapper.MapResult(updateWishListLineResult, request);
                model.WishListLines.Add(wishListLineModel);
            }

            return model;
        }
    }
}
