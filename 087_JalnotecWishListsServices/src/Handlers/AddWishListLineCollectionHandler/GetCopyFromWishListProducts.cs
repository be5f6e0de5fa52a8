/*
 * Fills the add-lines-collection result with lines copied from another wish list, but only when a
 * source list id is given and the caller sent no explicit lines. The source products come from the
 * dynamic rules engine, from the loaded list lines, or from the WishListProduct table. Inactive or
 * invisible products are dropped, and the rest are mapped to add-line parameters. The mapped
 * collection is a deferred query stored on the result, so the filters and the quantity lookup run
 * again each time a later handler, such as GetProducts, enumerates it.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.EntityUtilities;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Handlers.GetWishListCollectionHandler;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Jalnotec.WishLists.Services.Handlers.AddWishListLineCollectionHandler
{
    [DependencyName("GetCopyFromWishListProducts")]
    public sealed class GetCopyFromWishListProducts : HandlerBase<AddWishListLineCollectionParameter, AddWishListLineCollectionResult>
    {
        private Lazy<IWishListService> wishListService;
        private Lazy<IProductUtilities> productUtilities;
        private IDynamicWishListRulesEngine dynamicWishListRulesEngine;

        public GetCopyFromWishListProducts(
          Lazy<IWishListService> wishListService,
          Lazy<IProductUtilities> productUtilities,
          IDynamicWishListRulesEngine dynamicWishListRulesEngine)
        {
            this.wishListService = wishListService;
            this.productUtilities = productUtilities;
            this.dynamicWishListRulesEngine = dynamicWishListRulesEngine;
        }

        public override int Order => 550;

        public override AddWishListLineCollectionResult Execute(
          IUnitOfWork unitOfWork,
          AddWishListLineCollectionParameter parameter,
          AddWishListLineCollectionResult result)
        {
            var id = parameter.CopyFromWishListId;
            if (!id.HasValue)
                return this.NextHandler.Execute(unitOfWork, parameter, result);

            // Explicit lines from the caller take precedence: when any are present, nothing is
            // copied and CopyFromWishListLineCollection stays as it was.
            if (parameter.AddWishListLineParameterCollection.Any())
                return this.NextHandler.Execute(unitOfWork, parameter, result);

            id = parameter.CopyFromWishListId;
            var recentlyPurchasedListId = AddRecentlyPurchasedWishList.RecentlyPurchasedListId;

            // Only the recently purchased list is loaded with its lines; for any other source list
            // the lines are excluded here and queried from the table below.
            bool includeProductLines = id.HasValue && id.GetValueOrDefault() == recentlyPurchasedListId;
            GetWishListResult wishList = this.wishListService.Value.GetWishList(new GetWishListParameter()
            {
                WishListId = parameter.CopyFromWishListId,
                ExcludeListLines = !includeProductLines
            });

            if (wishList.ResultCode != Jalnotec.Core.Services.ResultCode.Success)
                return this.CreateErrorServiceResult<AddWishListLineCollectionResult>(result, wishList.SubCode, wishList.Message);

            IEnumerable<WishListProduct> collection;
            // For dynamic lists, each product from the rules engine becomes an in-memory line with
            // quantity 1 and its Id set to the product id; ToArray runs the engine once.
            if (wishList.WishList.IsDynamic)
                collection = this.dynamicWishListRulesEngine.Prepare(wishList.WishList).ToArray().Select(o => new WishListProduct()
                {
                    Id = o.Id,
                    ProductId = o.Id,
                    Product = o,
                    QtyOrdered = 1M
                });
            else if (includeProductLines)
                collection = wishList.WishList.WishListProducts;
            else
                collection = unitOfWork.GetRepository<WishListProduct>().GetTableAsNoTracking().Where(o => o.WishListId == parameter.CopyFromWishListId);
            var wishListItems = collection.Where(o => this.productUtilities.Value.IsActive(o.Product)).Where(o => this.productUtilities.Value.IsVisible(o.Product, true));

            result.CopyFromWishListLineCollection = wishListItems.Select(o =>
            {
                // Quantity overrides are keyed by the line Id as a string. A line with QtyOrdered
                // 3 whose key maps to 5 yields Qty 5, while a line with no entry, or a null map,
                // keeps 3.
                var productId = o.Id.ToString();
                return new AddWishListLineParameter()
                {
                    ProductId = o.ProductId,
                    UnitOfMeasure = o.UnitOfMeasure,
                    Qty = parameter.ChangedListLineQuantities != null && parameter.ChangedListLineQuantities.TryGetValue(productId, out var qty) ? qty : o.QtyOrdered
                };
            });
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
