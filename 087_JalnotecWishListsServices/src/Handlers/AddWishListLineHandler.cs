/*
 * Adds one line to a wish list. It first runs the GetWishList handler through the handler factory
 * as an access check, then reloads the list with its lines by id, looks up the product and
 * validates the quantity. It then inserts a new WishListProduct or updates the matching one. An
 * existing line matches only when both the product and the unit of measure agree, so the same
 * product in another unit becomes a separate line. The changed line is mapped into the line result
 * that goes to the next handler.
 */
namespace Jalnotec.WishLists.Services.Handlers
{
    using System;
    using System.Linq;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WishLists.Services.Handlers.Mappers;
    using Jalnotec.WishLists.Services.Parameters;
    using Jalnotec.WishLists.Services.Results;

    /// <summary>
    /// Handles adding a wishlist line to a <see cref="WishList"/>. </summary>
    [DependencyName("AddWishListLineHandler")]
    public class AddWishListLineHandler : HandlerBase<AddWishListLineParameter, WishListLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;
        protected readonly IWishListHandlerMapper WishListHandlerMapper;
        /// <summary>
        /// Its ReplaceOnAdd decides whether an existing line's quantity is overwritten or added to.
        /// </summary>
        protected readonly CartSettings CartSettings;

        public AddWishListLineHandler(IHandlerFactory handlerFactory, IWishListHandlerMapper wishListHandlerMapper, CartSettings cartSettings)
        {
            this.HandlerFactory = handlerFactory;
            this.WishListHandlerMapper = wishListHandlerMapper;
            this.CartSettings = cartSettings;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override WishListLineResult Execute(IUnitOfWork unitOfWork, AddWishListLineParameter parameter, WishListLineResult result)
        {
            var getWishListResult = this.GetWishListResult(unitOfWork, parameter.WishListId);
            // Any failure of the access check, such as Forbidden or NotFound, is passed back with
            // that check's own subcode and message.
            if (getWishListResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, getWishListResult.SubCode, getWishListResult.Message);
            }

            // Reloaded by id alone; ownership was already enforced by the access check above.
            var wishList = unitOfWork.GetRepository<WishList>().GetTable().Expand(x => x.WishListProducts).SingleOrDefault(x => x.Id == parameter.WishListId);
            if (wishList == null)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, SubCode.NotFound, MessageProvider.Current.WishList_NotFound);
            }

            // Checks run in this order, so a request with both an unknown product and a bad
            // quantity reports Product_NotFound.
            var product = unitOfWork.GetRepository<Product>().Get(parameter.WishListLineDto.ProductId);
            if (product == null)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, SubCode.NotFound, MessageProvider.Current.Product_NotFound);
            }

            // Zero or negative quantities are rejected; a missing quantity is allowed.
            if (parameter.WishListLineDto.Qty <= 0)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, SubCode.WishListServiceQtyTooSmall, MessageProvider.Current.Quantity_Too_Small);
            }

            var replaceOnAdd = this.CartSettings.ReplaceOnAdd;
            var wishListProduct = wishList.WishListProducts.FirstOrDefault(wlp => wlp.ProductId.Equals(product.Id) && wlp.UnitOfMeasure == parameter.WishListLineDto.UnitOfMeasure);
            // A null quantity becomes 1.
            var qty = parameter.WishListLineDto.Qty ?? 1;
            if (wishListProduct == null)
            {
                var wishListProductRepository = unitOfWork.GetRepository<WishListProduct>();
                wishListProduct = wishListProductRepository.Create();
                wishListProduct.WishList = wishList;
                wishListProduct.Product = product;
                wishListProduct.UnitOfMeasure = parameter.WishListLineDto.UnitOfMeasure;
                wishListProduct.QtyOrdered = qty;
                wishListProductRepository.Insert(wishListProduct);
            }
            else
            {
                wishListProduct.UnitOfMeasure = parameter.WishListLineDto.UnitOfMeasure;
                // Example: an existing quantity of 4 and an incoming 3 gives 3 when ReplaceOnAdd
                // is on and 7 when it is off.
                if (replaceOnAdd)
                {
                    wishListProduct.QtyOrdered = qty;
                }
                else
                {
                    wishListProduct.QtyOrdered += qty;
                }
            }

            // The mapper fills the passed-in result from the added or updated line before the
            // chain continues.
            return this.NextHandler.Execute(unitOfWork, parameter, this.WishListHandlerMapper.MapWishListLineResult(wishListProduct, result));
        }

        /// <summary>
        /// Gets the wish list result.
        /// </summary>
        /// <param name="unitOfWork">The unit of work.</param>
        /// <param name="wishListId">The wish list identifier.</param>
        /// <returns></returns>
        protected virtual WishListResult GetWishListResult(IUnitOfWork unitOfWork, Guid wishListId)
        {
            // Builds a fresh parameter and result on each call; the caller only checks the
            // returned result's code, subcode and message.
            return this.HandlerFactory.GetHandler<IHandler<GetWishListParameter, WishListResult>>().Execute(unitOfWork, new GetWishListParameter {WishListId = wishListId}, new WishListResult());
        }
    }
}
