/*
 * Runs the "Real Time Order History" integration job with the step parameters that
 * GetRealTimeOrderCollectionJobDefinitionHandler collected at Order 450. The job's XML result is
 * parsed into a DataSet and stored on parameter.RealTimeDataSet, where the mapping handler at
 * Order 525 expects to find it. When result.IsRealTime is false, nothing is run and the chain
 * simply continues.
 */
namespace Jalnotec.Order.Services.Handlers
{
    using System.Data;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Order.Services.Parameters;
    using Jalnotec.Order.Services.Results;
    using Lazy = System.Lazy<Jalnotec.Core.Plugins.Integration.IIntegrationJobSchedulingService>;

    [DependencyName("GetRealTimeOrderCollectionExecuteJobHandler")]
    public class GetRealTimeOrderCollectionExecuteJobHandler : HandlerBase<GetOrderCollectionParameter, GetOrderCollectionResult>
    {
        /// <summary>
        /// Being lazy, the scheduling service is only resolved on the real-time path, the first
        /// time Value is read.
        /// </summary>
        protected readonly Lazy IntegrationJobSchedulingService;

        public override int Order => 500;

        public GetRealTimeOrderCollectionExecuteJobHandler(Lazy integrationJobSchedulingService)
        {
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
        }

        public override GetOrderCollectionResult Execute(IUnitOfWork unitOfWork, GetOrderCollectionParameter parameter, GetOrderCollectionResult result)
        {
          if (!result.IsRealTime)
            {
                return this.NextHandler.Execute(unitOfWork, parameter, result);
            }

          // The job name is taken from the job definition handler's constant, so both handlers
          // refer to the same definition.
          var jobResult = this.IntegrationJobSchedulingService.Value.RunRealTimeIntegrationJob(
            GetRealTimeOrderCollectionJobDefinitionHandler.RealTimeOrderHistoryJobDefinitionName, null, parameter.RealTimeJobParameters);

          parameter.RealTimeDataSet = ConvertXmlToDataset(jobResult.ResultData);

            return this.NextHandler.Execute(unitOfWork, parameter, result);
        }

        private static DataSet ConvertXmlToDataset(string xmlString)
        {
            var dataSet = new DataSet("ResultDataSet") { Locale = CultureInfo.InvariantCulture };
            // A blank result leaves an empty DataSet with no tables, which the mapping handler
            // turns into an empty order query. The XML reader prohibits DTDs and has no resolver,
            // so no external entities or documents are loaded.
            if (!xmlString.IsBlank())
            {
              using (var xmlReader = XmlReader.Create(new StringReader(xmlString), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
              {
                  dataSet.ReadXml(xmlReader);
              }
            }

            return dataSet;
        }
    }
}
