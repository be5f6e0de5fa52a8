/*
 * Builds the parameter for adding a batch of tags to one wish list. The list id comes from route
 * data, and one AddWishListTagParameter is built for each tag in the body. The response is always
 * an empty tag collection.
 */
namespace Jalnotec.WishLists.WebApi.V1.Mappers
{
    using System.Collections.Generic;
    using System.Net.Http;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.WishLists.Services;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.WebApi.V1.ApiModels;
    using Jalnotec.WishLists.WebApi.V1.Mappers.Interfaces;

    public class BatchWishListTagCollectionMapper : IBatchWishListTagCollectionMapper
    {
        public virtual AddWishListTagCollectionParameter MapParameter(WishListTagCollectionModel model, HttpRequestMessage request)
        {
            var values = request.GetRouteData().Values;
            var wishListId = values["wishlistid"].ToString();

            var addWishListTagParameter = new List<AddWishListTagParameter>();

            // A body with no tag list yields an empty parameter collection rather than an
            // exception.
            if (model.WishListTags != null)
            {
                foreach (var wishListTag in model.WishListTags)
                {
                    var addWishTagParameter = new AddWishListTagParameter
                    {
                        Tag = wishListTag.Tag
                    };

                    addWishListTagParameter.Add(addWishTagParameter);
                }
            }

            // The wishlistid route value is read as a string and converted with ToGuid; the
            // calling route constrains that segment to a GUID.
            var parameter = new AddWishListTagCollectionParameter
            {
                WishListId = wishListId.ToGuid(),
                AddWishListTagParameterCollection = addWishListTagParameter
            };

            return parameter;
        }

        public virtual WishListTagCollectionModel MapResult(AddWishListTagCollectionResult serviceResult, HttpRequestMessage request)
        {
            // The service result is ignored; each call returns a new collection with no tags in
            // it.
            return new WishListTagCollectionModel() { WishListTags = new List<WishListTagModel>() };
        }
    }
}
