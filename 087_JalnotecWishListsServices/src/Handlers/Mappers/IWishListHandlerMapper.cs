/*
 * Contract for turning wish list entities into result objects: a whole list, its set of lines, or
 * a single line, each built on a result the caller supplies.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.Mappers
{
    public interface IWishListHandlerMapper : IInterceptable, IDependency
    {
        WishListResult MapWishListResult(WishList wishList, WishListResult wishListResult);
        IList<WishListLineResult> MapWishListLineCollectionResult(IList<WishListProduct> wishListProducts, WishListResult wishListResult);
        WishListLineResult MapWishListLineResult(WishListProduct wishListProduct, WishListLineResult wishListLineResult);
    }
}
