/*
 * When a cart is submitted and ERP order submission is enabled, commits the work so far and asks
 * the cart pipeline to send the order, by number, to the ERP. Failures, whether a non-success
 * result or an exception, are only logged, and the chain continues either way.
 */
using System;
using Jalnotec.Cart.Services.Parameters;
using Jalnotec.Cart.Services.Pipelines;
using Jalnotec.Cart.Services.Pipelines.Parameters;
using Jalnotec.Cart.Services.Results;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Cart.Services.Handlers.UpdateCartHandler
{
    [DependencyName("SubmitOrderToErp")]
    public sealed class SubmitOrderToErp : HandlerBase<UpdateCartParameter, UpdateCartResult>
    {
        private readonly OrderSubmitSettings orderSubmitSettings;
        private readonly Lazy<ICartPipeline> cartPipeline;

        public SubmitOrderToErp(OrderSubmitSettings orderSubmitSettings, Lazy<ICartPipeline> cartPipeline)
        {
            this.orderSubmitSettings = orderSubmitSettings;
            this.cartPipeline = cartPipeline;
        }

        public override int Order => 3000;

        public override UpdateCartResult Execute(IUnitOfWork unitOfWork, UpdateCartParameter parameter, UpdateCartResult result)
        {
            if (!string.Equals(parameter.Status, "Submitted", System.StringComparison.OrdinalIgnoreCase) || !orderSubmitSettings.ErpSubmitOrders)
            {
                return NextHandler.Execute(unitOfWork, parameter, result);
            }

            try
            {
                // Saving and committing first makes the order durable before the pipeline is asked
                // to submit it, and ends the current transaction.
                unitOfWork.Save();
                unitOfWork.CommitTransaction();

                var submitOrderParameter = new SubmitOrderToErpParameter { OrderNumber = result.GetCartResult.Cart.OrderNumber };
                var submitOrderResult = this.cartPipeline.Value.SubmitOrderToErp(submitOrderParameter);

                if (submitOrderResult.ResultCode != Core.Services.ResultCode.Success)
                {
                    LogHelper.For(this).Error(submitOrderResult.Message, nameof(SubmitOrderToErp));
                }

                // A new transaction is opened and the cart reloaded, so the remaining handlers
                // work on current data inside a transaction.
                unitOfWork.BeginTransaction();
                unitOfWork.Refresh(result.GetCartResult.Cart);
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error(exception.Message, exception, nameof(SubmitOrderToErp));
            }
            finally
            {
                // If an exception struck after the commit but before the new transaction began,
                // this reopens one so later handlers still run inside a transaction.
                if (!unitOfWork.DataProvider.TransactionActive)
                {
                    unitOfWork.BeginTransaction();
                }
            }

            return NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
