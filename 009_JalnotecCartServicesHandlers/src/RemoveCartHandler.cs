/*
 * Removes a cart. The cart is resolved through GetCart with ForModification set, so access rules
 * apply. Orders awaiting approval are voided rather than deleted. Carts with status "Cart" or
 * "Saved" are deleted together with their promotion records, and any other status is forbidden. A
 * cart that has no id yet is left alone and the next handler runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using System.Linq;
    using Jalnotec.Cart.Services.Parameters;
    using Jalnotec.Cart.Services.Results;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;

    [DependencyName("RemoveCartHandler")]
    public class RemoveCartHandler : HandlerBase<RemoveCartParameter, RemoveCartResult>
    {
        protected readonly IHandlerFactory HandlerFactory;

        public RemoveCartHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }

        public override int Order => 500;

        public override RemoveCartResult Execute(IUnitOfWork unitOfWork, RemoveCartParameter parameter, RemoveCartResult result)
        {
            var getCartResult = this.HandlerFactory.GetHandler<IHandler<GetCartParameter, GetCartResult>>().Execute(unitOfWork, new GetCartParameter
            {
                CartId = parameter.CartId,
                ForModification = true
            }, new GetCartResult());

            if (getCartResult.ResultCode != ResultCode.Success)
            {
                return this.CreateErrorServiceResult(result, getCartResult.SubCode, getCartResult.Message);
            }

            // An empty id means GetCart returned an order that has not been given an id, so there
            // is nothing to delete.
            if (getCartResult.Cart.Id == Guid.Empty)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var customerOrder = getCartResult.Cart;
            // An order awaiting approval is marked "Void" and kept instead of being deleted.
            if (customerOrder.Status == "AwaitingApproval")
            {
                customerOrder.Status = "Void";
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // These status comparisons are case-sensitive, unlike the ones in GetCart.
            if (customerOrder.Status != "Cart" && customerOrder.Status != "Saved")
            {
                return this.CreateErrorServiceResult(result, SubCode.ForbiddenEntity, MessageProvider.Current.Forbidden);
            }

            // Promotion rows that reference the order are deleted before the order itself.
            var repository = unitOfWork.GetRepository<CustomerOrderPromotion>();
            foreach (var entity in repository.GetTable().Where(p => p.CustomerOrderId == customerOrder.Id))
            {
                repository.Delete(entity);
            }

            unitOfWork.GetRepository<CustomerOrder>().Delete(customerOrder);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
