/*
 * Returns one line of a wish list. It first runs the registered get-wish-list handler for the
 * requested list id and passes back that handler's error code and message unchanged if it fails.
 * It then loads the line by its own id and checks that the line belongs to the list just resolved.
 * The line is mapped through the wish list mapper, and the filled result is passed on to the next
 * handler in the chain.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Handlers.Mappers;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers
{
    [DependencyName("GetWishListLineHandler")]
    public class GetWishListLineHandler : HandlerBase<GetWishListLineParameter, WishListLineResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        protected readonly IWishListHandlerMapper WishListHandlerMapper;

        public GetWishListLineHandler(IHandlerFactory handlerFactory, IWishListHandlerMapper wishListHandlerMapper)
        {
            this.HandlerFactory = handlerFactory;
            this.WishListHandlerMapper = wishListHandlerMapper;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override WishListLineResult Execute(IUnitOfWork unitOfWork, GetWishListLineParameter parameter, WishListLineResult result)
        {
            // Reusing the get-wish-list handler means that a list it rejects gives the same error
            // here, before any line is read; a fresh WishListResult keeps the caller's result
            // untouched.
            WishListResult execute = this.HandlerFactory.GetHandler<IHandler<GetWishListParameter, WishListResult>>().Execute(unitOfWork, new GetWishListParameter()
            {
                WishListId = new System.Guid?(parameter.WishListId)
            }, new WishListResult());
            if (execute.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, execute.SubCode, execute.Message);
            }
            WishListProduct wishListProduct = unitOfWork.GetRepository<WishListProduct>().Get(parameter.WishListLineId);
            // A line that belongs to another list is reported as not found, the same as a missing
            // line, so a valid list id can't be used to read another list's lines.
            if (wishListProduct == null || wishListProduct.WishListId != execute.Id)
            {
                return this.CreateErrorServiceResult<WishListLineResult>(result, SubCode.ItemNotFound, MessageProvider.Current.WishList_Line_NotFound);
            }
            WishListLineResult wishListLineResult = this.WishListHandlerMapper.MapWishListLineResult(wishListProduct, result);
            return base.NextHandler.Execute(unitOfWork, parameter, wishListLineResult);
        }
    }
}
