/*
 * Carries the outcome of adding one wish-list line: the line entity, its product DTO, the owning
 * list and the built line result.
 */
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Core.Plugins.Pricing;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.WishLists.Services.Results
{
    public class AddWishListLineResult : ResultBase
    {
        public GetWishListLineResult GetWishListLineResult { get; set; }

        public WishListProduct WishListLine { get; set; }

        public ProductDto ProductDto { get; set; }

        public WishList WishList { get; set; }
    }
}
