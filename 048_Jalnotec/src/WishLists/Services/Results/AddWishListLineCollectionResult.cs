/*
 * Carries state and output for adding a batch of wish-list lines, plus inherited paging data. No
 * property has an initializer, so every list, query and sequence here is null until a handler
 * assigns it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;

namespace Jalnotec.WishLists.Services.Results
{
    public class AddWishListLineCollectionResult : PagingResultBase
    {
        public Guid Id { get; set; }

        public WishList WishList { get; set; }

        public UserProfile UserProfile { get; set; }

        public IList<GetWishListLineResult> GetWishListLineResults { get; set; }

        public IQueryable<WishList> WishListQuery { get; set; }

        public IList<ProductDto> ProductDtos { get; set; }

        public IEnumerable<AddWishListLineParameter> CopyFromWishListLineCollection { get; set; }
    }
}
