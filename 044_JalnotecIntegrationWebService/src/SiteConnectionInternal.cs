/*
 * Connects the integration service to the site's own handler inside the same process. Each
 * override converts the broker's contract types to the handler's DTOs by a JSON round trip and
 * calls the matching IWebServiceHandler method. GetIntegrationJob does more than pass the call on.
 * It claims the next queued job through the handler, loads that job again untracked with its whole
 * definition graph, runs the preprocessor, and converts the result to the broker's job type. The
 * handler keeps job state in the database, so this class holds nothing but the handler.
 */
namespace Jalnotec.Integration.WebService
{
    using System.Data;
    using System.Linq;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.Utilities;
    using Jalnotec.Integration.WebService.Dtos;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.WIS.Broker;

    using Entities = Jalnotec.Data.Entities;
    using Wis = Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// The site connection of the integration service that runs inside the site (StartIntegration, for the
    /// connections that run on "Internal"): each call goes straight to the site's IWebServiceHandler, with the
    /// jobs in the service's contract types, as IntegrationController hands them over REST.
    /// </summary>
    public class SiteConnectionInternal : SiteConnection
    {
        private readonly IWebServiceHandler webServiceHandler;

        public SiteConnectionInternal(IWebServiceHandler webServiceHandler)
        {
            this.webServiceHandler = webServiceHandler;
        }

        public override void Initialize(Wis.WindowsIntegrationServiceDto windowsIntegrationServiceDto)
        {
            // Registration always passes deleteAllFirst as true, so the connection's stored
            // plugins are replaced by the list sent now.
            this.webServiceHandler.RegisterPlugins(JsonTypeConverter.ConvertType<Wis.WindowsIntegrationServiceDto, WindowsIntegrationServiceDto>(windowsIntegrationServiceDto), true);
        }

        public override Wis.IntegrationJob GetIntegrationJob(bool realTime)
        {
            // The handler has already marked the job InProgress; only its id is kept, and the job
            // is loaded again below with its includes.
            var id = this.webServiceHandler.GetIntegrationJob(realTime, this.IntegrationConnectionName)?.Id;
            if (id == null)
            {
                return null;
            }

            // Lazy loading is off so that the JSON conversion serializes only the included graph
            // instead of loading related rows whenever they are touched.
            var unitOfWork = DependencyLocator.Current.GetInstance<IUnitOfWorkFactory>().GetUnitOfWork();
            unitOfWork.DataProvider.DisableLazyLoading();
            try
            {
                IQueryable<Entities.IntegrationJob> jobs = unitOfWork.GetRepository<Entities.IntegrationJob>().GetTableAsNoTracking();
                // Each include path also loads the levels in between, such as JobDefinition and
                // JobDefinitionSteps, so the converted job carries exactly these branches and
                // nothing more.
                foreach (var path in new[] { "IntegrationJobParameters", "JobDefinition.IntegrationConnection", "JobDefinition.JobDefinitionParameters", "JobDefinition.JobDefinitionSteps.JobDefinitionStepFieldMaps", "JobDefinition.JobDefinitionSteps.JobDefinitionStepParameters", "JobDefinition.JobDefinitionSteps.IntegrationConnectionOverride" })
                {
                    jobs = System.Data.Entity.QueryableExtensions.Include(jobs, path);
                }

                // First throws InvalidOperationException if no row has the claimed id; in that
                // case nothing is preprocessed.
                var integrationJob = this.webServiceHandler.PreprocessIntegrationJob(jobs.First(o => o.Id == id));
                return JsonTypeConverter.ConvertType<Entities.IntegrationJob, Wis.IntegrationJob>(integrationJob);
            }
            finally
            {
                // This runs even when preprocessing or conversion throws, so later users of this
                // unit of work get lazy loading back.
                unitOfWork.DataProvider.EnableLazyLoading();
            }
        }

        public override void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet)
        {
            this.webServiceHandler.ProcessIntegrationJobResults(integrationJobId, dataSet);
        }

        public override void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, Wis.ChunkMetadataDto chunkMetadataDto)
        {
            // Only the chunk metadata is converted; the byte payload is passed on unchanged.
            this.webServiceHandler.ProcessIntegrationJobResultsByChunks(integrationJobId, value, JsonTypeConverter.ConvertType<Wis.ChunkMetadataDto, ChunkMetadataDto>(chunkMetadataDto));
        }

        public override void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage)
        {
            this.webServiceHandler.ProcessIntegrationJobFailure(integrationJobId, failureMessage);
        }

        public override bool AddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message)
        {
            return this.webServiceHandler.AddLogMessage(integrationJobId, jobLogType, message);
        }

        public override bool ThresholdReached(string integrationJobId)
        {
            // The service asks whether the threshold is reached; the handler answers through its
            // job logger's ThresholdReached.
            return this.webServiceHandler.ShouldFailJob(integrationJobId);
        }
    }
}
