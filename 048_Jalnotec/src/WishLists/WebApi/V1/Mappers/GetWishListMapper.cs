/*
 * Translates a wish-list GET request into a service parameter and turns the service result back
 * into the API model. MapParameter copies the API parameter through the object mapper, then sets
 * the service's include flags from the comma-separated Expand and Exclude strings. MapResult
 * copies the result, adds route links, maps the lines through the line-collection mapper, and
 * derives the cart flags and counts. It fills the favorite, hidden and tag fields only when the
 * request's expand query string names them. The Patch mappers below reuse MapResult to shape their
 * replies.
 */
using System;
using System.Linq;
using System.Net.Http;

using Jalnotec.Core.Extensions;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Core.WebApi;
using Jalnotec.Core.WebApi.Extensions;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities.Extensions;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.WebApi.V1.ApiModels;
using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    public class GetWishListMapper : IGetWishListMapper
    {
        public GetWishListMapper(IGetWishListLineCollectionMapper getWishListLineCollectionMapper, IUrlHelper urlHelper, IObjectToObjectMapper objectToObjectMapper)
        {
            GetWishListLineCollectionMapper = getWishListLineCollectionMapper;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.UrlHelper = urlHelper;
        }

        protected IObjectToObjectMapper ObjectToObjectMapper { get; }

        protected IUrlHelper UrlHelper { get; }

        protected IGetWishListLineCollectionMapper GetWishListLineCollectionMapper { get; }

        public virtual GetWishListParameter MapParameter(WishListParameter apiParameter, HttpRequestMessage request)
        {
            var serviceParameter = this.ObjectToObjectMapper.Map<WishListParameter, GetWishListParameter>(apiParameter);

            // Both strings are lowercased before splitting, so matches ignore case, but entries
            // are not trimmed: Expand "Tags, Favorite" yields "tags" and " favorite", and only the
            // first matches. A null string becomes an empty array, which leaves every flag false.
            var excludeParameters = apiParameter.Expand?.ToLower().Split(',') ?? Array.Empty<string>();
            var includedParameters = apiParameter.Exclude?.ToLower().Split(',') ?? Array.Empty<string>();
            // ExcludeListLines is true when Expand holds "excludelistlines" or Exclude holds
            // "listlines"; every flag after it is set from Expand alone.
            serviceParameter.ExcludeListLines = excludeParameters.Contains("excludelistlines") ||
                                                includedParameters.Contains("listlines");
            serviceParameter.GetSharedUsers = excludeParameters.Contains("sharedusers");
            serviceParameter.GetStaticList = excludeParameters.Contains("staticlist");
            serviceParameter.GetHiddenProducts = excludeParameters.Contains("hiddenproducts");
            serviceParameter.GetAllLines = excludeParameters.Contains("getalllines");
            serviceParameter.GetSchedule = excludeParameters.Contains("schedule");
            serviceParameter.GetFavorite = excludeParameters.Contains("favorite");
            serviceParameter.GetWishListTags = excludeParameters.Contains("tags");
            serviceParameter.GetHidden = excludeParameters.Contains("hidden");

            return serviceParameter;
        }

        public virtual WishListModel MapResult(GetWishListResult serviceResult, HttpRequestMessage request)
        {
            var wishListModel = this.ObjectToObjectMapper.Map<GetWishListResult, WishListModel>(serviceResult);
            // With no request, both links are empty strings rather than null; otherwise each named
            // route gets the wish list id as its wishListId value.
            wishListModel.Uri = request != null ? this.UrlHelper.Link("WishListV1", new { wishListId = wishListModel.Id }, request) : string.Empty;
            wishListModel.WishListLinesUri = request != null ? this.UrlHelper.Link("WishListLinesV1", new { wishListId = wishListModel.Id }, request) : string.Empty;

            // The line results are wrapped in a collection result so the shared line-collection
            // mapper can shape them; only its WishListLines are kept.
            var getWishListLineCollectionResult =
                new GetWishListLineCollectionResult { GetWishListLineResults = serviceResult.GetWishListLineResults };

            wishListModel.WishListLineCollection =
                GetWishListLineCollectionMapper.MapResult(getWishListLineCollectionResult, request).WishListLines;

            wishListModel.Pagination = new PaginationModel(serviceResult);

            // All returns true on an empty list, so a list with no lines gets CanAddAllToCart and
            // CanAddToCart both true. For lines [true, false], All is false and Any makes
            // CanAddToCart true.
            wishListModel.CanAddAllToCart = wishListModel.WishListLineCollection.All(p => p.CanAddToCart);

            wishListModel.CanAddToCart = wishListModel.CanAddAllToCart || wishListModel.WishListLineCollection.Any(p => p.CanAddToCart);

            wishListModel.UpdatedByDisplayName = serviceResult.ModifiedByUserProfile?.GetDisplayName();

            // Counts the service's line results, not the mapped line models.
            wishListModel.WishListLinesCount = serviceResult.GetWishListLineResults.Count;

            // Null for an unshared list. A global shared list takes SharedBy from the wish list
            // entity; any other shared list takes the display name of UserProfile, which is null
            // when there is no profile.
            wishListModel.SharedByDisplayName = !serviceResult.IsSharedList
                ? null
                : (serviceResult.IsGlobal ? serviceResult.WishList.SharedBy : serviceResult.UserProfile?.GetDisplayName());

            // These checks read the request's own expand query string, not apiParameter.Expand.
            // Each field is nullable: null when the service supplied no collection, false when the
            // collection is empty, and left unset when the keyword is absent.
            var expandProperties = request.GetQueryString("expand")?.ToLower().Split(',') ?? Array.Empty<string>();
            if (expandProperties.Contains("favorite"))
            {
                wishListModel.IsFavorite = serviceResult.UserProfileWishListFavorites?.Any();
            }

            if (expandProperties.Contains("hidden"))
            {
                wishListModel.IsHidden = serviceResult.UserProfileWishListHides?.Any();
            }

            if (expandProperties.Contains("tags"))
            {
                wishListModel.WishListTags = serviceResult.UserProfileWishListTags?.Select(o => new WishListTagModel()
                {
                    Id = o.Id,
                    Tag = o.Tag
                }).ToArray();
            }

            return wishListModel;
        }
    }
}
