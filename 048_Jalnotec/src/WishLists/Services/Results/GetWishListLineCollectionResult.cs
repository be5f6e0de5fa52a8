/*
 * Carries a paged, sortable set of lines for the wish list named by WishListId. The line-result
 * list starts empty, while the product query, sort text and profile DTO stay null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Entities.Dtos;

namespace Jalnotec.WishLists.Services.Results
{
    public class GetWishListLineCollectionResult : PagingResultBase
    {
        public Guid WishListId { get; set; }

        public IList<GetWishListLineResult> GetWishListLineResults { get; set; } = new List<GetWishListLineResult>();

        public IQueryable<WishListProduct> WishListProductQuery { get; set; }

        public string Sort { get; set; }

        public UserProfileDto UserProfileDto { get; set; }
    }
}
