/*
 * Fetches one wish list owned by the current user, or by the current bill-to customer when
 * ByCustomer is on, optionally selected by id, together with a page of its lines. Lines whose
 * product is inactive or not visible are dropped. The remaining lines are sorted by product short
 * description and paged, and both the lines and the list itself are mapped into the result.
 * AddWishListLineHandler runs it through the handler factory as an access check before changing a
 * list.
 */
namespace Jalnotec.WishLists.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WishLists.Services.Handlers.Mappers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;
    using Jalnotec.WishLists.SystemSettings;

    /// <summary>
    /// Handles getting a <see cref="WishList"/> for a <see cref="Customer"/> by the <see cref="WishListResult.WishList"/> id.
    /// </summary>
    [DependencyName("GetWishListHandler")]
    public class GetWishListHandler : HandlerBase<GetWishListParameter, WishListResult>
    {
        protected readonly IWishListHandlerMapper WishListHandlerMapper;
        protected readonly IProductUtilities ProductUtilities;
        protected readonly WishlistsSettings WishlistsSettings;

        public GetWishListHandler(IWishListHandlerMapper wishishListHandlerMapper, WishlistsSettings wishlistsSettings)
        {
            this.WishListHandlerMapper = wishishListHandlerMapper;
            // Resolved from the dependency locator instead of being passed to the constructor.
            this.ProductUtilities = DependencyLocator.Current.GetInstance<IProductUtilities>();
            this.WishlistsSettings = wishlistsSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override WishListResult Execute(IUnitOfWork unitOfWork, GetWishListParameter parameter, WishListResult result)
        {
            var userProfile = SiteContext.Current.UserProfile ?? SiteContext.Current.RememberedUserProfile;
            if (userProfile == null)
            {
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.Forbidden, MessageProvider.Current.Forbidden);
            }

            // This flag selects customer ownership over user ownership in the filter below.
            var replaceOnAdd = this.WishlistsSettings.ByCustomer;
            var wishListQuery = unitOfWork.GetRepository<WishList>().GetTable().Expand(x => x.WishListProducts.Select(p => p.Product));
            
            // With no id, the first list that passes the ownership filter is returned, and this
            // query sets no order.
            if (parameter.WishListId != null)
            {
                wishListQuery = wishListQuery.Where(w => w.Id.Equals(parameter.WishListId.Value));
            }

            if (replaceOnAdd)
            {
                wishListQuery = wishListQuery.Where(w => w.Customer.Id.Equals(SiteContext.Current.BillTo.Id));
            }
            else
            {
                wishListQuery = wishListQuery.Where(w => w.UserProfile.Id.Equals(userProfile.Id));
            }

            var wishList = wishListQuery.FirstOrDefault();
            if (wishList == null)
            {
                // Missing lists and lists owned by someone else both report NotFound.
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.NotFound, MessageProvider.Current.WishList_NotFound);
            }

            // Filtering and sorting run over the already loaded lines, and AsQueryable only lets
            // ApplyPaging accept them.
            var wishListLines = wishList.WishListProducts.Where(p => this.ProductUtilities.IsActive(p.Product)).Where(p => this.ProductUtilities.IsVisible(p.Product)).OrderBy(x => x.Product.ShortDescription).AsQueryable();
            // Paging comes after filtering, so inactive or hidden lines never take a slot on a
            // page.
            var pagedWishListLines = this.ApplyPaging(unitOfWork, parameter, result, wishListLines).ToList();

            result.WishListLineResults = this.WishListHandlerMapper.MapWishListLineCollectionResult(pagedWishListLines, result);

            // The list itself is mapped into the result last, after its line results were
            // attached.
            return this.NextHandler.Execute(unitOfWork, parameter, this.WishListHandlerMapper.MapWishListResult(wishList, result));
        }
    }
}
