/*
 * Records an order history entry for the cart in the result, tagged with the requested status,
 * through the cart pipeline. A failed entry returns the pipeline's SubCode and message and stops
 * the chain. Otherwise it continues unchanged.
 */
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Pipelines.Results;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using System;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("CreateOrderHistory")]
    public sealed class CreateOrderHistory : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        /// <summary>
        /// Lazy, so the pipeline is resolved only on the first Value access inside Execute.
        /// </summary>
        private readonly Lazy<ICartPipeline> cartPipeline;

        public CreateOrderHistory(Lazy<ICartPipeline> cartPipeline)
        {
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 3300;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            // No status guard precedes this step, so it runs for every update, whatever Status the
            // request carries.
            var orderHistoryParameter = new CreateOrderHistoryParameter
            {
                CustomerOrder = result.GetCartResult.Cart,
                Status = parameter.Status
            };

            var orderHistoryResult = cartPipeline.Value.CreateOrderHistory(orderHistoryParameter);

            // On failure NextHandler is not called, so no handler chained after this one runs.
            if (orderHistoryResult.ResultCode != ResultCode.Success)
            {
                return CreateErrorServiceResult(result, orderHistoryResult.SubCode, orderHistoryResult.Message);
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
