/*
 * Adds product lines to the wish list that earlier handlers loaded into result.WishList, together
 * with the ProductDtos the lines refer to. Lines come from CopyFromWishListLineCollection when it
 * has entries, and otherwise from the request. Each line either creates a new WishListProduct or
 * updates the one with the same product and unit of measure, and the list's modified stamp is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Catalog.Services.Dtos;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.WebApi.Interfaces;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler
{
    [DependencyName("AddOrUpdateWishListLineCollection")]
    public sealed class AddOrUpdateWishListLineCollection : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private readonly CartSettings cartSettings;

        public AddOrUpdateWishListLineCollection(CartSettings cartSettings)
        {
            this.cartSettings = cartSettings;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override AddWishListLineCollectionResult Execute(IUnitOfWork unitOfWork, AddWishListLineCollectionParameter parameter, AddWishListLineCollectionResult result)
        {
            var userProfileId = (SiteContext.Current.UserProfileDto ?? SiteContext.Current.RememberedUserProfileDto).Id;

            // A list that does not allow editing can still be changed by its owner. Anyone else is
            // forbidden, and so is every caller when the list has no owner id.
            if (!result.WishList.AllowEdit)
            {
                Guid? wishListUserProfileId = result.WishList.UserProfileId;
                if (wishListUserProfileId.HasValue ? wishListUserProfileId.GetValueOrDefault() != userProfileId : true)
                    return this.CreateErrorServiceResult<AddWishListLineCollectionResult>(result, SubCode.WishListAccessIsForbidden, MessageProvider.Current.Forbidden);
            }

            IRepository<WishListProduct> wishListLineRepository = unitOfWork.GetRepository<WishListProduct>();

            // ReplaceOnAdd decides whether an existing line's quantity is overwritten or
            // increased.
            bool isSetQty = this.cartSettings.ReplaceOnAdd;

            IEnumerable<AddWishListLineParameter> copyFromLines = result.CopyFromWishListLineCollection;
            bool copiesFromAnotherList = copyFromLines != null && copyFromLines.Any();
            foreach (var line in copiesFromAnotherList ? result.CopyFromWishListLineCollection : parameter.AddWishListLineParameterCollection)
            {
                // A line whose product is not among result.ProductDtos is skipped without an
                // error.
                var productDto = result.ProductDtos.FirstOrDefault(o => o.Id == line.ProductId);

                if (productDto == null)
                {
                    continue;
                }

                var wishListProduct = result.WishList.WishListProducts.FirstOrDefault(o => o.ProductId.Equals(productDto.Id) && o.UnitOfMeasure == line.UnitOfMeasure);
                // A missing quantity counts as 1.
                var qtyOrdered = line.Qty.GetValueOrDefault(1);

                if (wishListProduct == null)
                {
                    wishListProduct = wishListLineRepository.Create();
                    wishListProduct.WishList = result.WishList;
                    wishListProduct.ProductId = productDto.Id;
                    wishListProduct.UnitOfMeasure = line.UnitOfMeasure;
                    wishListProduct.QtyOrdered = qtyOrdered;
                    wishListProduct.CreatedByUserProfileId = userProfileId;
                    // A new line goes after the current highest sort order, so a maximum of 4
                    // gives 5. An empty list starts at 1.
                    wishListProduct.SortOrder = result.WishList.WishListProducts.Any() ? result.WishList.WishListProducts.Max(i => i.SortOrder) + 1 : 1;
                    wishListLineRepository.Insert(wishListProduct);

                    // Adding the entry to the collection here means a later line in this batch for
                    // the same product and unit finds and updates it instead of inserting again.
                    result.WishList.WishListProducts.Add(wishListProduct);
                }
                else
                {
                    wishListProduct.UnitOfMeasure = line.UnitOfMeasure;
                    // For example, an existing quantity of 2 and a line quantity of 3 gives 3 when
                    // replacing and 5 when adding.
                    if (isSetQty)
                    {
                        wishListProduct.QtyOrdered = qtyOrdered;
                    }
                    else
                    {
                        wishListProduct.QtyOrdered = wishListProduct.QtyOrdered + qtyOrdered;
                    }
                }

                // The stamp is set once per processed line. If every line is skipped, the list's
                // modified fields stay as they were.
                result.WishList.ModifiedByUserProfileId = userProfileId;
                result.WishList.ModifiedOn = DateTimeProvider.Current.Now;
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
