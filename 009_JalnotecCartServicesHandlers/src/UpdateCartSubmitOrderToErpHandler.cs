/*
 * Hands a cart whose status is being set to "Submitted" to the ERP order-submit integration job,
 * either running it in real time or scheduling a batch run according to OrderSubmitSettings; other
 * statuses pass straight through. Any exception is logged and the chain continues, and the finally
 * block makes sure a transaction is open before the next handler runs.
 */
namespace Jalnotec.Cart.Services.Handlers
{
    using System;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Repositories.Interfaces;

    [DependencyName("UpdateCartSubmitOrderToErpHandler")]
    public class UpdateCartSubmitOrderToErpHandler : HandlerBase<Parameters.UpdateCartParameter, Results.UpdateCartResult>
    {
        protected readonly Lazy<IIntegrationJobSchedulingService> IntegrationJobSchedulingService;
        protected readonly OrderSubmitSettings OrderSubmitSettings;

        public override int Order
        {
            get
            {
                return 1400;
            }
        }

        public UpdateCartSubmitOrderToErpHandler(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService, OrderSubmitSettings orderSubmitSettings)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.OrderSubmitSettings = orderSubmitSettings;
        }

        public override Results.UpdateCartResult Execute(IUnitOfWork unitOfWork, Parameters.UpdateCartParameter parameter, Results.UpdateCartResult result)
        {
            if (!parameter.Status.EqualsIgnoreCase("Submitted"))
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            var cart = result.GetCartResult.Cart;

            try
            {
                if (this.OrderSubmitSettings.ErpSubmitOrders)
                {
                    // The job definition is found by the ErpOrderSubmit standard name; if it is
                    // missing, the throw is caught and logged below, so the order is not submitted
                    // but the chain goes on.
                    var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.ErpOrderSubmit.ToString());
                    if (jobDefinition == null)
                    {
                        throw new Exception(string.Format("Unable to find a JobDefinition for {0}.", JobDefinitionStandardJobName.ErpOrderSubmit));
                    }

                    if (this.OrderSubmitSettings.UseRealTimeOrderSubmit)
                    {
                        // The transaction is committed before the real-time job runs against this
                        // order number; afterwards a new transaction is opened and the cart
                        // refreshed to reload its persisted state.
                        unitOfWork.CommitTransaction();
                        this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(jobDefinition.Name, null, null, cart.OrderNumber);
                        unitOfWork.BeginTransaction();
                        unitOfWork.Refresh(result.GetCartResult.Cart);
                    }
                    else
                    {
                        this.IntegrationJobSchedulingService.Value.ScheduleBatchIntegrationJob(jobDefinition.Name, null, null, cart.OrderNumber);
                    }
                }
            }
            catch (Exception ex)
            {
                Jalnotec.Common.Logging.LogHelper.For(this).Error(ex.Message, ex, "UpdateCartSubmitOrderToErpHandler");
            }
            finally
            {
                // If the real-time job throws after CommitTransaction and before BeginTransaction,
                // no transaction is active here, so one is reopened for the handlers that follow.
                if (!unitOfWork.DataProvider.TransactionActive)
                {
                    unitOfWork.BeginTransaction();
                }                
            }

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
