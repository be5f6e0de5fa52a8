/*
 * Lists the wish lists owned by the current user, or by the current bill-to customer when
 * ByCustomer is on, ordered by name and optionally with their lines. When only one list is
 * allowed, it narrows the lists to the one named "My Wishlist". If none remain, it creates a list
 * through the AddWishList handler. The lists are then mapped to WishListResult objects, and line
 * results are mapped per list only when lines were requested.
 */
namespace Jalnotec.WishLists.Services.Handlers
{
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WishLists.Services.Collections;
    using Jalnotec.WishLists.Services.Handlers.Mappers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.SystemSettings;

    /// <summary>
    /// Handles getting the collection of <see cref="WishList"/>.
    /// </summary>
    [DependencyName("GetWishListCollectionHandler")]
    public class GetWishListCollectionHandler : HandlerBase<GetWishListCollectionParameter, GetWishListCollectionResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IObjectToObjectMapper ObjectToObjectMapper;
        protected readonly IWishListHandlerMapper WishListHandlerMapper;
        protected readonly WishlistsSettings WishlistsSettings;

        public GetWishListCollectionHandler(IWishListHandlerMapper wishishListHandlerMapper, IHandlerFactory handlerFactory, IObjectToObjectMapper objectToObjectMapper, WishlistsSettings wishlistsSettings)
        {
            this.WishListHandlerMapper = wishishListHandlerMapper;
            this.HandlerFactory = handlerFactory;
            this.ObjectToObjectMapper = objectToObjectMapper;
            this.WishlistsSettings = wishlistsSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override GetWishListCollectionResult Execute(IUnitOfWork unitOfWork, GetWishListCollectionParameter parameter, GetWishListCollectionResult result)
        {
            var userProfile = SiteContext.Current.UserProfile ?? SiteContext.Current.RememberedUserProfile;
            // Falls back to the remembered profile; with neither, the result is Forbidden and no
            // lists are returned.
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<GetWishListCollectionResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            var wishListsQuery = unitOfWork.GetRepository<WishList>().GetTable();
            // Lines are loaded only when requested, because only that branch below maps them.
            if (parameter.IncludeWishListLines)
            {
                wishListsQuery = wishListsQuery.Expand(x => x.WishListProducts);
            }

            var allowMultipleWishLists = this.WishlistsSettings.AllowMultiple;
            // Exactly one owner filter applies: the bill-to customer when ByCustomer is on,
            // otherwise the user profile.
            if (this.WishlistsSettings.ByCustomer)
            {
                wishListsQuery = wishListsQuery.Where(w => w.Customer.Id.Equals(SiteContext.Current.BillTo.Id));
            }
            else
            {
                wishListsQuery = wishListsQuery.Where(w => w.UserProfile.Id.Equals(userProfile.Id));
            }

            var wishLists = wishListsQuery.OrderBy(w => w.Name).ToList();

            // Example: in single-list mode, lists "A" and "My Wishlist" leave only "My Wishlist",
            // while "A" and "B" leave none, which triggers creation below; a single list with any
            // name is kept.
            if (!allowMultipleWishLists && wishLists.Count > 1)
            {
                wishLists = wishLists.Where(x => x.Name == "My Wishlist").ToList();
            }

            if (!allowMultipleWishLists && !wishLists.Any())
            {
                // Creates a list from an empty parameter; if this fails, the result carries an
                // empty collection rather than an error.
                var addWishListResult = this.HandlerFactory.GetHandler<IHandler<AddWishListParameter, WishListResult>>().Execute(unitOfWork, new AddWishListParameter(), new WishListResult());
                if (addWishListResult.ResultCode == ResultCode.Success)
                {
                    wishLists = new List<WishList>
                    {
                        addWishListResult.WishList
                    };
                }
            }

            if (parameter.IncludeWishListLines)
            {
                // Each list is mapped first, then its loaded lines are mapped onto that same
                // result.
                result.WishListResults = new List<WishListResult>();
                foreach (var wishList in wishLists)
                {
                    var wishListResult = this.ObjectToObjectMapper.Map<WishList, WishListResult>(wishList);
                    wishListResult.WishListLineResults = this.WishListHandlerMapper.MapWishListLineCollectionResult(wishList.WishListProducts.ToList(), wishListResult);
                    result.WishListResults.Add(wishListResult);
                }
            }
            else
            {
                // Without lines, the whole list collection is mapped in one call.
                result.WishListResults = this.ObjectToObjectMapper.Map<IList<WishList>, IList<WishListResult>>(wishLists);
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
