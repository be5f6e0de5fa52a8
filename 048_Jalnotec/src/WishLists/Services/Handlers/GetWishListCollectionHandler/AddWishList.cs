/*
 * Makes sure a user who may keep only one wish list always has one to work with. When the setting
 * forbids multiple lists, the collection gathered so far is empty and no specific list id was
 * requested, the handler creates a list through the wish list service and makes it the only entry
 * of the result. If creation fails, it returns an error result at once and does not call the next
 * handler; in every other case the chain continues.
 */
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.DataAnnotation;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using Jalnotec.WishLists.SystemSettings;

namespace Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler
{
    [DependencyName(nameof(AddWishlist))]
    public sealed class AddWishlist : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        private WishlistsSettings _wishlistsSettings;
        private IWishListService _wishListService;

        public AddWishlist(WishlistsSettings wishlistsSettings, IWishListService wishListService)
        {
            _wishlistsSettings = wishlistsSettings;
            _wishListService = wishListService;
        }

        public override int Order => 1000;

        public override GetWishListCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListCollectionParameter parameter, GetWishListCollectionResult result)
        {
            // All three conditions must hold. For example, AllowMultiple false, no lists and
            // WishListId null creates a list, while a set WishListId skips creation even when the
            // collection is empty.
            if (!_wishlistsSettings.AllowMultiple && !result.WishLists.Any() && !parameter.WishListId.HasValue)
            {
                // add new list
                var addWishListResult = _wishListService.AddWishList(new AddWishListParameter { });
                if (addWishListResult.ResultCode != Core.Services.ResultCode.Success)
                    return CreateErrorServiceResult(result, addWishListResult.SubCode, addWishListResult.Message);

                result.WishLists = new List<Data.Entities.WishList>
                {
                    addWishListResult.WishList
                };
            }
            
            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
