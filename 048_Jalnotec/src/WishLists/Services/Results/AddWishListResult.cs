/*
 * Carries the outcome of creating a wish list: the entity, its built result and a user-profile
 * DTO.
 */
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.WishLists.Services.Results
{
    public class AddWishListResult : ResultBase
    {
        public GetWishListResult GetWishListResult { get; set; }

        public WishList WishList { get; set; }

        public UserProfileDto UserProfileDto { get; set; }
    }
}
