/*
 * Adds the lines of a wish list to a cart in one call to the cart service and records whether some
 * lines were left out. It relies on result.GetWishListResult, which GetWishList (Order 500) sets,
 * while this handler has Order 600. Lines whose product is discontinued and cannot be back-ordered
 * are dropped before the call, and quantities changed by the caller replace the stored ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Cart.Services.Handlers.AddWishListToCart
{
    [DependencyName("AddWishListToCart")]
    public sealed class AddWishListToCart :
        HandlerBase<AddWishListToCartParameter, AddWishListToCartResult>
    {
        private ICartService cartService;

        public AddWishListToCart(ICartService cartService)
        {
            this.cartService = cartService;
        }

        public override int Order
        {
            get
            {
                return 600;
            }
        }

        public override AddWishListToCartResult Execute(IUnitOfWork unitOfWork, AddWishListToCartParameter parameter, AddWishListToCartResult result)
        {
            // The null-conditional chain turns a missing product collection or product list into
            // an empty set, so no line is dropped.
            var discontinuedProductIds = result.GetWishListResult.GetProductCollectionResult?.ProductDtos?.Where(o => o.IsDiscontinued && !o.CanBackOrder).Select(o => o.Id).ToHashSet() ?? new HashSet<Guid>();
            // For each kept line, a quantity keyed by the wish-list line Id wins over the stored
            // one. For example, a line stored with quantity 2 and an entry of 5 for its Id is
            // added with 5.
            var addCartLineCollectionParameter = new AddCartLineCollectionParameter()
            {
                CartId = parameter.CartId,
                GetProductCollectionResult = result.GetWishListResult.GetProductCollectionResult,
                AddCartLineParameterCollection = result.GetWishListResult.WishListProducts
                    .Where(o => !discontinuedProductIds.Contains(o.ProductId))
                    .Select(
                        o => new AddCartLineParameter(
                            new Services.Dtos.CartLineDto()
                            {
                                ProductId = o.ProductId,
                                QtyOrdered = parameter.ChangedSharedListLinesQuantities.TryGetValue(o.Id, out var qtyOrdered)
                                    ? qtyOrdered
                                    : o.QtyOrdered,
                                UnitOfMeasure = o.UnitOfMeasure,
                                Notes = o.Notes
                            }))
            };

            var addCartLineCollectionResult = cartService.AddCartLineCollection(addCartLineCollectionParameter);
            if (addCartLineCollectionResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, addCartLineCollectionResult.SubCode, addCartLineCollectionResult.Message);
            }

            result.AddCartLineCollectionResult = addCartLineCollectionResult;
            // If 4 line results come back for 5 wish-list products, for instance after one
            // discontinued product was skipped, the flag is true.
            result.NotAllAddedToCart = addCartLineCollectionResult.AddCartLineResultCollection.Count != result.GetWishListResult.WishList.WishListProducts.Count;

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
