/*
 * When real-time calls are on, runs the integration job that GetRealTimeJobDefinition chose, using
 * the step parameters it collected. It then converts the job's XML result data into a DataSet for
 * MapRealTimeDataSet, which follows at 800. With real-time calls off, it passes straight to the
 * next handler. A real-time call timeout ends the chain with a timed-out error; other exceptions
 * are not caught here.
 */
namespace Jalnotec.Order.Services.Handlers.GetOrderCollectionHandler
{
    using System;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;

    [DependencyName(nameof(ExecuteRealTimeJob))]
    public sealed class ExecuteRealTimeJob : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        /// <summary>
        /// Lazy, so the scheduling service is resolved only on the real-time path, when Value is
        /// first read.
        /// </summary>
        private readonly Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService;

        public ExecuteRealTimeJob(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService)
        {
            this.integrationJobSchedulingService = integrationJobSchedulingService;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            try
            {
                result.IntegrationJob = this.integrationJobSchedulingService.Value.RunRealTimeIntegrationJob(result.JobDefinition.Name, null, result.RealTimeJobParameters, null, false);
            }
            catch (RealTimeCallTimeoutException)
            {
                return this.CreateErrorServiceResult(result, SubCode.RealTimeCallTimedOut, MessageProvider.Current.RealTimeJob_TimedOut);
            }

            // This is reached only after the call returns; MapRealTimeDataSet reads this DataSet
            // and throws if it is null.
            result.RealTimeDataSet = XmlDatasetManager.ConvertXmlToDataset(result.IntegrationJob.ResultData);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
