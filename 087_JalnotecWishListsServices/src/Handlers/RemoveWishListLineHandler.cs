/*
 * Deletes one line of a wish list after checking the list and the line's ownership. The
 * get-wish-list handler validates the list id, and its failure is returned as is. The line is then
 * loaded by its id; a missing line, or one that belongs to another list, gives an item-not-found
 * error and nothing is deleted. On success the line is removed through the repository and the
 * chain continues.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers
{
    [DependencyName("RemoveWishListLineHandler")]
    public class RemoveWishListLineHandler : HandlerBase<RemoveWishListLineParameter, RemoveWishListLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public RemoveWishListLineHandler(IHandlerFactory handlerFarctory)
        {
            HandlerFactory = handlerFarctory;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override RemoveWishListLineResult Execute(IUnitOfWork unitOfWork, RemoveWishListLineParameter parameter, RemoveWishListLineResult result)
        {
            WishListResult execute = this.HandlerFactory.GetHandler<IHandler<GetWishListParameter, WishListResult>>().Execute(unitOfWork, new GetWishListParameter()
            {
                WishListId = new System.Guid?(parameter.WishListId)
            }, new WishListResult());
            if (execute.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<RemoveWishListLineResult>(result, execute.SubCode, execute.Message);
            }
            IRepository<WishListProduct> repository = unitOfWork.GetRepository<WishListProduct>();
            WishListProduct wishListProduct = repository.Get(parameter.WishListLineId);
            // Comparing WishListId with the list resolved above stops a line of some other list
            // from being deleted through a list id the caller can pass the get handler's check
            // with.
            if (wishListProduct == null || wishListProduct.WishListId != execute.Id)
            {
                return this.CreateErrorServiceResult<RemoveWishListLineResult>(result, SubCode.ItemNotFound, MessageProvider.Current.WishList_Line_NotFound);
            }
            repository.Delete(wishListProduct);
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
