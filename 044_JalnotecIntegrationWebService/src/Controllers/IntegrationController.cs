/*
 * Receives the integration service's POST calls and forwards each one to IWebServiceHandler. Every
 * endpoint first checks the request's user name and password against the authentication service
 * and answers 401 when they fail. It then passes the request's values to the handler, converting
 * any DTO or entity between the wire contract types and the handler's own types. The controller
 * keeps no state beyond its three injected services. Only GetPreProcessedIntegrationJob reads the
 * database itself: it eager-loads the job's graph and then hands the job to the handler's
 * preprocessor.
 */
namespace Jalnotec.Integration.WebService.Controllers
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Web.Http;

    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Integration.Utilities;
    using Jalnotec.Integration.WebService.Dtos;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.WIS.Broker.Service_References.RestApiClient;

    using Entities = Jalnotec.Data.Entities;
    using Wis = Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// The integration web service's REST endpoint that the integration service's RestApiClient (084)
    /// posts to: each request carries the integration user's name and password, and is answered
    /// through IWebServiceHandler. Jobs go out in the service's own contract types.
    /// </summary>
    [RoutePrefix("api/internal/integration")]
    public class IntegrationController : ApiController
    {
        /// <summary>
        /// Does the work of every endpoint; the controller itself only authenticates and converts.
        /// </summary>
        private readonly IWebServiceHandler webServiceHandler;
        private readonly IAuthenticationService authenticationService;
        /// <summary>
        /// Used only by GetPreProcessedIntegrationJob, which queries the job itself.
        /// </summary>
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public IntegrationController(IWebServiceHandler webServiceHandler, IAuthenticationService authenticationService, IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.webServiceHandler = webServiceHandler;
            this.authenticationService = authenticationService;
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        [HttpPost, Route("InitializeWindowsIntegrationService")]
        public Wis.Plugin[] InitializeWindowsIntegrationService([FromBody] InitializeWindowsIntegrationServiceParams parameters)
        {
            // Authentication runs before any conversion or handler call, so a rejected request
            // reaches nothing else; every endpoint below keeps this order.
            this.Authenticate(parameters);
            // Converts the contract DTO into the handler's DTO type; the plugins come back as
            // entities and are converted to the contract's Plugin type on the way out.
            var dto = JsonTypeConverter.ConvertType<Wis.WindowsIntegrationServiceDto, WindowsIntegrationServiceDto>(parameters.WiServiceDto);
            var plugins = this.webServiceHandler.InitializeWindowsIntegrationService(dto, parameters.UserName, parameters.Password);
            return JsonTypeConverter.ConvertType<Entities.Plugin[], Wis.Plugin[]>(plugins.ToArray());
        }

        [HttpPost, Route("GetIntegrationJobId")]
        public Guid? GetIntegrationJobId([FromBody] GetIntegrationJobIdParams parameters)
        {
            this.Authenticate(parameters);
            // Null when the handler finds no job for this real-time flag and connection name, so
            // the caller gets null rather than an error.
            return this.webServiceHandler.GetIntegrationJob(parameters.RealTime, parameters.ConnectionName)?.Id;
        }

        /// <summary>
        /// The job with its definition, steps, field maps, parameters and connection, after its
        /// preprocessor.
        /// </summary>
        [HttpPost, Route("GetPreProcessedIntegrationJob")]
        public Wis.IntegrationJob GetPreProcessedIntegrationJob([FromBody] GetPreProcessedIntegrationJobParams parameters)
        {
            this.Authenticate(parameters);
            var unitOfWork = this.unitOfWorkFactory.GetUnitOfWork();
            // Lazy loading is off so that converting the entity cannot pull in more of the graph
            // than the Include paths below load.
            unitOfWork.DataProvider.DisableLazyLoading();
            try
            {
                // A no-tracking query: the job is read to be sent out, not to be saved through
                // this unit of work.
                IQueryable<Entities.IntegrationJob> jobs = unitOfWork.GetRepository<Entities.IntegrationJob>().GetTableAsNoTracking();
                // Each path eager-loads one branch of the job's graph; with lazy loading off, a
                // navigation left out here would reach the preprocessor and converter unloaded.
                foreach (var path in new[] { "IntegrationJobParameters.JobDefinitionStepParameter", "IntegrationJobParameters.JobDefinitionParameter", "JobDefinition.IntegrationConnection", "JobDefinition.JobDefinitionParameters", "JobDefinition.JobDefinitionSteps.JobDefinitionStepFieldMaps", "JobDefinition.JobDefinitionSteps.JobDefinitionStepParameters", "JobDefinition.JobDefinitionSteps.IntegrationConnectionOverride" })
                {
                    jobs = System.Data.Entity.QueryableExtensions.Include(jobs, path);
                }

                // First throws InvalidOperationException when no job has the requested id, and the
                // request fails with it.
                var integrationJob = this.webServiceHandler.PreprocessIntegrationJob(jobs.First(o => o.Id == parameters.IntegrationJobId));
                return JsonTypeConverter.ConvertType<Entities.IntegrationJob, Wis.IntegrationJob>(integrationJob);
            }
            finally
            {
                // Runs even when the query or the preprocessor throws, so the unit of work is not
                // left with lazy loading off.
                unitOfWork.DataProvider.EnableLazyLoading();
            }
        }

        [HttpPost, Route("ProcessIntegrationJobResults")]
        public void ProcessIntegrationJobResults([FromBody] ProcessIntegrationJobResultsParams parameters)
        {
            this.Authenticate(parameters);
            this.webServiceHandler.ProcessIntegrationJobResults(parameters.IntegrationJobId, parameters.DataSet, parameters.UserName);
        }

        [HttpPost, Route("ProcessIntegrationJobResultsByChunks")]
        public void ProcessIntegrationJobResultsByChunks([FromBody] ProcessIntegrationJobResultsByChunksParams parameters)
        {
            this.Authenticate(parameters);
            // Only the chunk's metadata is converted; the chunk's value passes to the handler as
            // sent.
            var chunkMetadataDto = JsonTypeConverter.ConvertType<Wis.ChunkMetadataDto, ChunkMetadataDto>(parameters.ChunkMetadataDto);
            this.webServiceHandler.ProcessIntegrationJobResultsByChunks(parameters.IntegrationJobId, parameters.Value, chunkMetadataDto, parameters.UserName);
        }

        [HttpPost, Route("ProcessIntegrationJobFailure")]
        public void ProcessIntegrationJobFailure([FromBody] ProcessIntegrationJobFailureParams parameters)
        {
            this.Authenticate(parameters);
            this.webServiceHandler.ProcessIntegrationJobFailure(parameters.IntegrationJobId, parameters.FailureMessage);
        }

        [HttpPost, Route("AddLogMessage")]
        public bool AddLogMessage([FromBody] AddLogMessageParams parameters)
        {
            this.Authenticate(parameters);
            return this.webServiceHandler.AddLogMessage(parameters.IntegrationJobId, parameters.JobLogType, parameters.Message);
        }

        [HttpPost, Route("ThresholdReached")]
        public bool ThresholdReached([FromBody] ThresholdReachedParams parameters)
        {
            this.Authenticate(parameters);
            // The answer to this route is the handler's decision on whether the job should now
            // fail.
            return this.webServiceHandler.ShouldFailJob(parameters.IntegrationJobId);
        }

        /// <summary>
        /// The S3 keys that the site's S3 storage gives the service's file names (the user files'
        /// base folder, lower case), where the S3 file upload puts them.
        /// </summary>
        [HttpPost, Route("TransformS3Paths")]
        public string[] TransformS3Paths([FromBody] TransformS3PathsParams parameters)
        {
            this.Authenticate(parameters);
            // Maps each path through the S3 storage provider's static transform and keeps the
            // order of the request's paths; a null Paths list throws from Select.
            return parameters.Paths.Select(Jalnotec.StorageProviders.Amazon.StorageProviderAmazonS3.TransformPath).ToArray();
        }

        /// <summary>
        /// Answers 401 Unauthorized for a null body, a blank user name, or credentials the
        /// authentication service rejects; the null check comes first, so the later checks never
        /// read from a null body.
        /// </summary>
        private void Authenticate(BaseRestParams parameters)
        {
            if (parameters == null || parameters.UserName.IsBlank() || !this.authenticationService.ValidateUser(parameters.UserName, parameters.Password))
            {
                throw new HttpResponseException(HttpStatusCode.Unauthorized);
            }
        }
    }
}
