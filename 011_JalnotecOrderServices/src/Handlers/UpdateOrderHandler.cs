/*
 * This handler changes an order's status. It first fetches the order through the get-order handler
 * chain, then writes the requested status onto the loaded OrderHistory and attaches the status
 * mapping for that status before passing on.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName("UpdateOrderHandler")]
    public class UpdateOrderHandler : HandlerBase<UpdateOrderParameter, UpdateOrderResult>
    {
        /// <summary>
        /// The factory supplies the get-order handler on each run.
        /// </summary>
        protected readonly IHandlerFactory HandlerFactory;

        public UpdateOrderHandler(IHandlerFactory handlerFactory)
        {
            this.HandlerFactory = handlerFactory;
        }
        
        public override int Order => 500;

        public override UpdateOrderResult Execute(IUnitOfWork unitOfWork, UpdateOrderParameter parameter, UpdateOrderResult result)
        {
            // The lookup runs before the status check, so OrderResult is set even when no status
            // is given.
            result.OrderResult = this.HandlerFactory.GetHandler<IHandler<GetOrderParameter, GetOrderResult>>().Execute(unitOfWork, new GetOrderParameter(parameter.OrderNumber), new GetOrderResult());

            var orderHistory = result.OrderResult.OrderHistory;
            
            if (string.IsNullOrWhiteSpace(parameter.Status))
            { 
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // An order the lookup did not find ends the update with the lookup's error.
            if (orderHistory == null)
            {
                return this.ErrorFromResult(result, result.OrderResult);
            }

            // This changes only the loaded entity; nothing in this handler saves it.
            orderHistory.Status = parameter.Status;

            // The status is matched exactly, and the mapping is null when no row has that status.
            result.OrderResult.OrderStatusMapping = unitOfWork.GetRepository<OrderStatusMapping>().GetTable().FirstOrDefault(x => x.ErpOrderStatus == parameter.Status);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
