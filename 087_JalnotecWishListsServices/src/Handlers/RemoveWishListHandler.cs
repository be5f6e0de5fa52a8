/*
 * Deletes a whole wish list. The registered get-wish-list handler runs first on the given id, and
 * its error code and message are returned unchanged if it fails. Only then is the list entity
 * loaded and deleted through the repository, before the next handler runs.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.Services;
using Jalnotec.Data.Entities;
using Jalnotec.WishLists.Services.Parameters;
using Jalnotec.WishLists.Services.Results;

namespace Jalnotec.WishLists.Services.Handlers
{
    [DependencyName("RemoveWishListHandler")]
    public class RemoveWishListHandler : HandlerBase<RemoveWishListParameter, RemoveWishListResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public RemoveWishListHandler(IHandlerFactory handlerFactory)
        {
            HandlerFactory = handlerFactory;
        }

        public override int Order
        {
            get
            {
                return 500;
            }
        }

        public override RemoveWishListResult Execute(IUnitOfWork unitOfWork, RemoveWishListParameter parameter, RemoveWishListResult result)
        {
            WishListResult execute = this.HandlerFactory.GetHandler<IHandler<GetWishListParameter, WishListResult>>().Execute(unitOfWork, new GetWishListParameter()
            {
                WishListId = new System.Guid?(parameter.WishListId)
            }, new WishListResult());
            if (execute.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult<RemoveWishListResult>(result, execute.SubCode, execute.Message);
            }
            // The entity is loaded again from the repository by id rather than taken from the get
            // handler's result.
            IRepository<WishList> repository = unitOfWork.GetRepository<WishList>();
            WishList item = repository.Get(parameter.WishListId);
            // The deletion is registered on the unit of work; no Save is called here.
            repository.Delete(item);
            return base.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
