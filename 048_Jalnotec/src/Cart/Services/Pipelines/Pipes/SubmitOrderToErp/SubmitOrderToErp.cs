/*
 * Looks up the order-submit job definition, then either submits the order number at once through a
 * real-time service or schedules a batch integration job for it, with one setting choosing which.
 * A missing job definition ends the pipe with an error result before either service is touched.
 */
namespace Jalnotec.Cart.Services.Pipelines.Pipes.SubmitOrderToErp
{
    using System;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Cart.Services.Pipelines.Results;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Cart;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.SystemSetting.Groups.Integration;
    using Jalnotec.Data.Repositories.Interfaces;

    /// <summary>
    /// Hands the order to the ERP through the integration service: the "Order Submit" standard job runs at once
    /// through the real-time order submit service that the settings name, else it is queued as a batch job.
    /// </summary>
    public sealed class SubmitOrderToErp : IPipe<SubmitOrderToErpParameter, SubmitOrderToErpResult>
    {
        private readonly OrderSubmitSettings orderSubmitSettings;
        /// <summary>
        /// Both services are Lazy, so only the one the setting selects is ever created, and neither
        /// is created when the job definition lookup fails.
        /// </summary>
        private readonly Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService;
        private readonly Lazy<IRealTimeOrderSubmitServiceFactory> realTimeOrderSubmitServiceFactory;

        public SubmitOrderToErp(OrderSubmitSettings orderSubmitSettings, Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService, Lazy<IRealTimeOrderSubmitServiceFactory> realTimeOrderSubmitServiceFactory)
        {
            this.orderSubmitSettings = orderSubmitSettings;
            this.integrationJobSchedulingService = integrationJobSchedulingService;
            this.realTimeOrderSubmitServiceFactory = realTimeOrderSubmitServiceFactory;
        }

        public int Order => 100;

        public SubmitOrderToErpResult Execute(IUnitOfWork unitOfWork, SubmitOrderToErpParameter parameter, SubmitOrderToErpResult result)
        {
            var jobDefinition = unitOfWork.GetTypedRepository<IJobDefinitionRepository>().GetByStandardName(JobDefinitionStandardJobName.OrderSubmit.ToString());
            if (jobDefinition == null)
            {
                // Returns early with SubCode.NotFound, so the order is neither submitted nor
                // scheduled.
                return result.CreateErrorPipelineResult(SubCode.NotFound, $"Unable to find a JobDefinition for {JobDefinitionStandardJobName.OrderSubmit}.");
            }

            if (this.orderSubmitSettings.UseRealTimeOrderSubmit)
            {
                // The same parameter object both picks the service through the factory and is
                // passed to it, so the chosen service sees the job definition name and the order
                // number.
                var submitRealTimeOrderParameter = new SubmitRealTimeOrderParameter { JobDefinitionName = jobDefinition.Name, OrderNumber = parameter.OrderNumber };
                this.realTimeOrderSubmitServiceFactory.Value.GetRealTimeOrderSubmitService(submitRealTimeOrderParameter).SubmitRealTimeOrder(submitRealTimeOrderParameter);
            }
            else
            {
                // Schedules by job definition name, with the order number as the last argument.
                this.integrationJobSchedulingService.Value.ScheduleBatchIntegrationJob(jobDefinition.Name, null, null, parameter.OrderNumber);
            }

            // On both paths the incoming result is returned as it was passed in.
            return result;
        }
    }
}
