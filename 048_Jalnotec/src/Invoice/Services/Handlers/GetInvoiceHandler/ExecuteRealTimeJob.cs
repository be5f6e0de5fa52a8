/*
 * Runs the real-time integration job that fetches an invoice when the caller supplied no invoice
 * history and real-time calls are enabled. It then turns the job's XML result into a DataSet on
 * the result. It uses the job definition and step parameters that GetRealTimeJobDefinition put on
 * the result, and MapRealTimeDataSet reads the DataSet next. A timeout ends the chain with an
 * error result instead of calling the next handler.
 */
using System;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Exceptions;
using Jalnotec.Core.Plugins.Integration;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;
using Jalnotec.Invoice.Services.Results;

namespace Jalnotec.Invoice.Services.Handlers.GetInvoiceHandler
{
    [DependencyName("ExecuteRealTimeJob")]
    public sealed class ExecuteRealTimeJob : HandlerBase<Parameters.GetInvoiceParameter, GetInvoiceResult>
    {
        /// <summary>
        /// Lazy defers creating the scheduling service until Value is first read, so it is never
        /// built when the handler skips the real-time path.
        /// </summary>
        private readonly Lazy<IIntegrationJobSchedulingService> IntegrationJobSchedulingService;

        public ExecuteRealTimeJob(Lazy<IIntegrationJobSchedulingService> integrationJobSchedulingService)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
        }

        public override int Order
        {
            get
            {
                return 700;
            }
        }

        public override GetInvoiceResult Execute(IUnitOfWork unitOfWork, Parameters.GetInvoiceParameter parameter, GetInvoiceResult result)
        {
            // This is the same guard as in the definition and mapping handlers, so the three run
            // together or not at all.
            if (result.InvoiceHistory != null || !result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

            // Only the timeout exception is caught, so any other exception from the job call
            // leaves the handler.
            try
            {
                // Needs result.JobDefinition to be non-null, which holds only when
                // GetRealTimeJobDefinition passed all its checks.
                result.IntegrationJob = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(result.JobDefinition.Name, null, result.RealTimeJobParameters, null, false);
            }
            catch (RealTimeCallTimeoutException)
            {
                // Returning here skips every later handler, so no DataSet, history, lines or
                // currency are produced.
                return this.CreateErrorServiceResult(result, SubCode.RealTimeJobTimedOut, MessageProvider.Current.RealTimeJob_TimedOut);
            }

            // MapRealTimeDataSet reads the DataSet converted here.
            result.RealTimeDataSet = XmlDatasetManager.ConvertXmlToDataset(result.IntegrationJob.ResultData);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }
    }
}
