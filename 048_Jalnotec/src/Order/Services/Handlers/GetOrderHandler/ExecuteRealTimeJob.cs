/*
 * When no order history was supplied and real-time calls are enabled, runs the order-history
 * integration job and converts its XML result data into a DataSet for MapRealTimeDataSet. It uses
 * the job definition name and step parameters that GetRealTimeJobDefinition stored on the result.
 * A real-time timeout ends the chain with a provider error.
 */
using System;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Order.Services.Parameters;
using Jalnotec.Order.Services.Results;
using Jalnotec.Core.Providers;

namespace Jalnotec.Order.Services.Handlers.GetOrderHandler
{
    [DependencyName("ExecuteRealTimeJob")]
    public sealed class ExecuteRealTimeJob : HandlerBase<GetOrderParameter, GetOrderResult>
    {
        /// <summary>
        /// Lazy, so the scheduling service is resolved only when a real-time call actually runs.
        /// </summary>
        private readonly Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService;

        public ExecuteRealTimeJob(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService)
        {
            this.integrationJobSchedulingService = integrationJobSchedulingService;
        }

        public override int Order => 700;

        public override GetOrderResult Execute(IUnitOfWork unitOfWork, GetOrderParameter parameter, GetOrderResult result)
        {
            // This is the same guard the other real-time handlers use: an existing OrderHistory,
            // or real-time mode switched off, skips the job entirely.
            if (result.OrderHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            try
            {
                 result.IntegrationJob = this.integrationJobSchedulingService.Value.RunRealTimeIntegrationJob(result.JobDefinition.Name, null, result.RealTimeJobParameters);
            }
            catch (RealTimeCallTimeoutException)
            {
                return this.CreateErrorServiceResult(result, SubCode.ProviderError, MessageProvider.Current.RealTimeJob_TimedOut);
            }

            result.RealTimeDataSet = XmlDatasetManager.ConvertXmlToDataset(result.IntegrationJob.ResultData);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
