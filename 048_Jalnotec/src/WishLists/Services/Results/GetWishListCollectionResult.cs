/*
 * Carries a paged set of wish lists together with a user-profile DTO. Both lists start empty so
 * handlers can add to them directly, while the query stays null until a handler builds and assigns
 * it.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.WishLists.Services.Results
{
    public class GetWishListCollectionResult : PagingResultBase
    {
        public ICollection<GetWishListResult> GetWishListResults { get; set; } = new List<GetWishListResult>();

        public IList<WishList> WishLists { get; set; } = new List<WishList>();

        public UserProfileDto UserProfileDto { get; set; }

        public IQueryable<WishList> WishListQuery { get; set; }
    }
}
