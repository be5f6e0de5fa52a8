/*
 * Adds or updates several wish list lines at once on a wish list that must already be in
 * result.WishList, which AddWishListLineCollectionHandler (Order 500) sets for the same parameter
 * type. The whole batch is rejected if any quantity is zero or negative. All referenced products
 * are loaded in one query, and lines whose product is not found are skipped. Each remaining line
 * either inserts a new WishListProduct or adjusts the existing one, and CartSettings.ReplaceOnAdd
 * decides whether a repeated product's quantity is overwritten or added to.
 */
namespace Jalnotec.WishLists.Services.Handlers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    /// <summary>
    /// Handles adding/updating a wishlist line collection. </summary>
    [DependencyName("AddUpdateWishListLineCollectionHandler")]
    public class AddUpdateWishListLineCollectionHandler : HandlerBase<AddWishListLineCollectionParameter, WishListResult>
    {
        /// <summary>
        /// Supplies ReplaceOnAdd, which is read once per call before the loop and applies to every
        /// line in the batch.
        /// </summary>
        protected readonly CartSettings CartSettings;

        public AddUpdateWishListLineCollectionHandler(CartSettings cartSettings)
        {
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override WishListResult Execute(IUnitOfWork unitOfWork, AddWishListLineCollectionParameter parameter, WishListResult result)
        {
            if (result.WishList == null)
            {
                // Reached when no earlier handler loaded the wish list, for example when the list
                // is missing or belongs to someone else.
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.NotFound, MessageProvider.Current.WishList_NotFound);
            }

            // Zero or negative quantities are rejected before any line is added; a missing quantity is allowed.
            if (parameter.WishListLineDtoCollection.Any(w => w.Qty <= 0))
            {
                return this.CreateErrorServiceResult<WishListResult>(result, SubCode.WishListServiceQtyTooSmall, MessageProvider.Current.Quantity_Too_Small);
            }

            var wishListProductRepository = unitOfWork.GetRepository<WishListProduct>();
            var wishListLineDtoProductIds = parameter.WishListLineDtoCollection.Select(w => w.ProductId).ToList();
            // One query covers every product id in the batch; ids with no product row are simply
            // absent from this list and are skipped in the loop below.
            var wishListProductProducts = unitOfWork.GetRepository<Product>().GetTable().Where(p => wishListLineDtoProductIds.Contains(p.Id)).ToList();
            var replaceOnAdd = this.CartSettings.ReplaceOnAdd;
            var wishList = result.WishList;
            // Guarantees a non-null line result list for later handlers; nothing is added to it
            // here.
            result.WishListLineResults = result.WishListLineResults ?? new List<WishListLineResult>();
            foreach (var line in parameter.WishListLineDtoCollection)
            {
                var product = wishListProductProducts.FirstOrDefault(p => p.Id == line.ProductId);
                if (product == null)
                {
                    continue;
                }

                // Existing lines are matched by product alone, so the incoming unit of measure
                // overwrites the stored one instead of creating a second line.
                var wishListProduct = wishList.WishListProducts.FirstOrDefault(wlp => wlp.Product.Id.Equals(product.Id));
                // A missing quantity counts as one.
                var qty = line.Qty ?? 1;
                if (wishListProduct == null)
                {
                    wishListProduct = wishListProductRepository.Create();
                    wishListProduct.WishList = wishList;
                    wishListProduct.Product = product;
                    wishListProduct.UnitOfMeasure = line.UnitOfMeasure;
                    wishListProduct.QtyOrdered = qty;
                    wishListProductRepository.Insert(wishListProduct);
                }
                else
                {
                    wishListProduct.UnitOfMeasure = line.UnitOfMeasure;
                    // Example: a stored quantity of 3 and an incoming 2 gives 2 when ReplaceOnAdd
                    // is on and 5 when it is off.
                    if (replaceOnAdd)
                    {
                        wishListProduct.QtyOrdered = qty;
                    }
                    else
                    {
                        wishListProduct.QtyOrdered += qty;
                    }
                }
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
