/*
 * On the real-time path, runs the integration job that GetRealTimeJobDefinition chose, using the
 * step parameters it collected. It then converts the job's XML result data into a DataSet in
 * result.RealTimeDataSet for MapRealTimeDataSet to read. When the result is not real-time it
 * passes straight on, and a real-time call timeout ends the chain with an error result instead of
 * continuing.
 */
namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceCollectionHandler
{
    using System;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Exceptions;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.Services.Handlers.Attributes;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Invoice.Services.Parameters;
    using Jalnotec.Invoice.Services.Results;

    [DependencyName("ExecuteRealTimeJob")]
    public sealed class ExecuteRealTimeJob : HandlerBase<GetInvoiceCollectionParameter, GetInvoiceCollectionResult>
    {
        /// <summary>
        /// This is Lazy so the scheduling service is only created when a real-time call first reads
        /// Value, not for stored-history requests.
        /// </summary>
        private Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService;

        public ExecuteRealTimeJob(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService)
        {
            this.integrationJobSchedulingService = integrationJobSchedulingService;
        }

        public override int Order
        {
            get { return 700; }
        }

        public override GetInvoiceCollectionResult Execute(IUnitOfWork unitOfWork, GetInvoiceCollectionParameter parameter, GetInvoiceCollectionResult result)
        {
            if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            try
            {
                // The job name and the parameter list both come from result, as set by the job
                // lookup step. Exceptions other than the timeout propagate to the caller.
                result.IntegrationJob = this.integrationJobSchedulingService.Value.RunRealTimeIntegrationJob(result.JobDefinition.Name, null, result.RealTimeJobParameters);
            }
            catch (RealTimeCallTimeoutException)
            {
                return this.CreateErrorServiceResult<GetInvoiceCollectionResult>(result, SubCode.TimeOut, MessageProvider.Current.RealTimeJob_TimedOut);
            }

            result.RealTimeDataSet = XmlDatasetManager.ConvertXmlToDataset(result.IntegrationJob.ResultData);
            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
