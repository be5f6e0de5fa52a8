/*
 * Runs the site's side of an integration job from start to finish. GetIntegrationJob picks the
 * oldest due queued job and starts it. PreprocessIntegrationJob copies the job's step values and
 * runs any preprocessor. The result methods record the row count, run any postprocessor and close
 * the job, and failures and log lines go through a logger for each job. Status moves from Queued
 * to InProgress, then to Success, CompletedWithErrors, CompletedWithWarnings, Canceled or Failure.
 * Closing a job also stamps the definition's last run and, for scheduled jobs, queues the next
 * run. Every step takes its unit of work from the factory and saves it itself.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using System.Threading.Tasks;

    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Caching;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Dtos;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;

    /// <summary>
    /// The site's side of the integration web service (written from IWebServiceHandler's callers and
    /// the contract IWebIntegrationService): hands the service its queued jobs, runs a job's
    /// preprocessor before and its postprocessor on the results, and closes the job with its status.
    /// </summary>
    public class WebServiceHandler : IWebServiceHandler
    {
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IJobLoggerFactory JobLoggerFactory;
        protected readonly IJobPreprocessorFactory JobPreprocessorFactory;
        protected readonly IJobPostprocessorFactory JobPostprocessorFactory;
        protected readonly IIntegrationJobSchedulingService IntegrationJobSchedulingService;
        /// <summary>
        /// Chunks are kept by their metadata id until all of them have arrived and the assembler
        /// can build the data set.
        /// </summary>
        protected readonly IChunkStorage ChunkStorage;
        protected readonly IChunkAssembler<DataSet> ChunkAssembler;
        /// <summary>
        /// These settings are handed to every job logger the handler creates.
        /// </summary>
        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

        public WebServiceHandler(
            IUnitOfWorkFactory unitOfWorkFactory,
            IJobLoggerFactory jobLoggerFactory,
            IJobPreprocessorFactory jobPreprocessorFactory,
            IJobPostprocessorFactory jobPostprocessorFactory,
            IIntegrationJobSchedulingService integrationJobSchedulingService,
            IChunkStorage chunkStorage,
            IChunkAssembler<DataSet> chunkAssembler,
            IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.JobLoggerFactory = jobLoggerFactory;
            this.JobPreprocessorFactory = jobPreprocessorFactory;
            this.JobPostprocessorFactory = jobPostprocessorFactory;
            this.IntegrationJobSchedulingService = integrationJobSchedulingService;
            this.ChunkStorage = chunkStorage;
            this.ChunkAssembler = chunkAssembler;
            this.IntegrationGeneralSettings = integrationGeneralSettings;
        }

        /// <summary>
        /// The credentials are checked by the caller (the web service's endpoint).
        /// </summary>
        public virtual Collection<Plugin> InitializeWindowsIntegrationService(WindowsIntegrationServiceDto windowsIntegrationServiceDto, string userName, string password)
        {
            // This is always a full re-registration: the connection's stored plugins are deleted
            // before the ones sent are added.
            return this.RegisterPlugins(windowsIntegrationServiceDto, true);
        }

        /// <summary>
        /// When deleteAllFirst is false the plugins are appended, so sending the same processors
        /// twice leaves duplicate rows.
        /// </summary>
        public virtual Collection<Plugin> RegisterPlugins(WindowsIntegrationServiceDto windowsIntegrationServiceDto, bool deleteAllFirst)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var repository = unitOfWork.GetRepository<Plugin>();
            var connectionName = windowsIntegrationServiceDto.ConnectionName;
            if (deleteAllFirst)
            {
                // ToList reads every row first, so the query is not still being read while rows
                // are deleted.
                foreach (var plugin in repository.GetTable().Where(o => o.ConnectionName == connectionName).ToList())
                {
                    repository.Delete(plugin);
                }
            }

            // The id is null when no IntegrationConnection has this name; the plugins are still
            // stored with the connection name alone.
            var connectionId = unitOfWork.GetRepository<IntegrationConnection>().GetTable().Where(o => o.Name == connectionName).Select(o => (Guid?)o.Id).FirstOrDefault();
            var plugins = new Collection<Plugin>();
            foreach (var processor in windowsIntegrationServiceDto.IntegrationProcessorDtos)
            {
                var plugin = new Plugin
                {
                    Name = processor.Name,
                    FullName = processor.FullName ?? string.Empty,
                    InterfaceName = processor.InterfaceName ?? string.Empty,
                    Version = processor.Version ?? string.Empty,
                    IntegrationConnector = processor.IntegrationConnector ?? string.Empty,
                    ConnectionName = connectionName,
                    IntegrationConnectionId = connectionId
                };
                repository.Insert(plugin);
                plugins.Add(plugin);
            }

            // A single Save writes both the deletions and the inserts.
            unitOfWork.Save();
            return plugins;
        }

        /// <summary>
        /// Takes the connection's oldest queued job of the kind asked for whose time has come, and
        /// marks it started.
        /// </summary>
        public virtual IntegrationJob GetIntegrationJob(bool realTime, string connectionName)
        {
            // The status is stored as the enum's name, so it is turned into text once, outside the
            // query.
            var queued = IntegrationJobStatus.Queued.ToString();
            var now = DateTimeOffset.Now;
            // Only queued jobs of the asked kind on this connection qualify, and only if they have
            // no schedule or the schedule is now or past; the oldest by CreatedOn wins. A job
            // scheduled an hour ahead is skipped until then.
            var integrationJob = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<IntegrationJob>().GetTable()
                .Where(o => o.Status == queued && o.IsRealTime == realTime && o.JobDefinition.IntegrationConnection.Name == connectionName
                    && (o.ScheduleDateTime == null || o.ScheduleDateTime <= now))
                .OrderBy(o => o.CreatedOn)
                .FirstOrDefault();
            // When no job qualifies, nothing is started and the caller gets null.
            if (integrationJob != null)
            {
                this.StartIntegrationJob(integrationJob.Id);
            }

            return integrationJob;
        }

        public virtual IntegrationJob PreprocessIntegrationJob(IntegrationJob integrationJob)
        {
            // The job's values of its step parameters go on those parameters' (unstored) Value, which
            // the processors read (the SAP query, the customer submit).
            var stepParameters = integrationJob.JobDefinition.JobDefinitionSteps.SelectMany(o => o.JobDefinitionStepParameters).ToList();
            // Only job parameters tied to a step parameter are copied; parameters that belong to
            // the job alone stay on the job. A value of "100" tied to step parameter X sets X's
            // Value to "100".
            foreach (var jobParameter in integrationJob.IntegrationJobParameters.Where(o => o.JobDefinitionStepParameterId != null))
            {
                stepParameters.Where(o => o.Id == jobParameter.JobDefinitionStepParameterId).ToList().ForEach(o => o.Value = jobParameter.Value);
            }

            var preprocessor = integrationJob.JobDefinition.PreProcessor;
            // A blank name, or "None" in any case, means there is no preprocessor; the job is
            // returned with its step values already set.
            if (preprocessor.IsBlank() || preprocessor.EqualsIgnoreCase("None"))
            {
                return integrationJob;
            }

            // The caller receives whatever the preprocessor's Execute returns.
            return this.JobPreprocessorFactory.GetJobPreprocessor(preprocessor, integrationJob, this.GetJobLogger(integrationJob.Id)).Execute();
        }

        public virtual List<string> GetProcessedDeltaDataSetJobs(string connectionName)
        {
            // The jobs counted are finished jobs whose definition uses delta data sets and that
            // are not yet marked processed. Names are deduplicated, so three such jobs of one
            // definition give one name.
            return this.FinishedJobs(connectionName).Where(o => o.JobDefinition.UseDeltaDataSet && !o.DeltaDataSetProcessed)
                .Select(o => o.JobDefinition.Name).Distinct().ToList();
        }

        public virtual Dictionary<string, string> GetProcessedFileJobs(string connectionName)
        {
            // Keys are job ids as text and values are file locations; jobs with an empty location
            // are left out.
            return this.FinishedJobs(connectionName).Where(o => !o.FileProcessed && o.DatasetFileLocation != string.Empty)
                .ToDictionary(o => o.Id.ToString(), o => o.DatasetFileLocation);
        }

        public virtual void ProcessIntegrationJobResults(string integrationJobId, DataSet dataSet, string integrationUserName = "")
        {
            // The id is parsed before the try block, so a malformed id throws FormatException to
            // the caller and no job is failed.
            var id = Guid.Parse(integrationJobId);
            try
            {
                var integrationJob = this.ReloadJob(id);
                // Tables of 3 and 5 rows give a RecordCount of 8; a null data set gives 0.
                integrationJob.RecordCount = dataSet?.Tables.Cast<DataTable>().Sum(o => o.Rows.Count) ?? 0;
                // The count is saved before the postprocessor runs, so it is stored even if
                // postprocessing throws.
                this.UnitOfWorkFactory.GetUnitOfWork().Save();

                var postprocessor = integrationJob.JobDefinition.PostProcessor;
                if (!postprocessor.IsBlank() && !postprocessor.EqualsIgnoreCase("None"))
                {
                    // A null data set becomes an empty one, so postprocessors always get a
                    // non-null argument. This call is never canceled.
                    this.JobPostprocessorFactory.GetJobPostprocessor(postprocessor, integrationJob, this.GetJobLogger(id))
                        .Execute(dataSet ?? new DataSet(), CancellationToken.None);
                }

                // The job is finished only if everything above returns. Any exception in the
                // reload, the save, the postprocessor or the finish leads to the catch below.
                this.FinishIntegrationJob(id);
            }
            catch (Exception exception)
            {
                // The job is closed as Failure with the exception's full message. If failing the
                // job throws too, that exception reaches the caller.
                this.FailIntegrationJob(id, "Post processing failed", exception);
            }
        }

        /// <summary>
        /// As ProcessIntegrationJobResults, on a thread of its own (the caller does not wait).
        /// </summary>
        public virtual void ProcessIntegrationJobResultsThread(string integrationJobId, DataSet dataSet, string integrationUserName = "")
        {
            // Task.Run returns at once and the task is never awaited, so every exception has to be
            // caught inside it.
            Task.Run(() =>
            {
                try
                {
                    this.ProcessIntegrationJobResults(integrationJobId, dataSet, integrationUserName);
                }
                catch (Exception exception)
                {
                    // Only exceptions that escape ProcessIntegrationJobResults reach this point,
                    // which means failures that happened while the job itself was being failed.
                    LogHelper.For(this).Error("Integration job " + integrationJobId + " failed", exception);
                }
                finally
                {
                    // The cache is cleared after every background run, whether it succeeded or
                    // failed.
                    FallBackCache.Clear();
                }
            });
        }

        /// <summary>
        /// Keeps each chunk; the last one assembles the data set and processes it.
        /// </summary>
        public virtual void ProcessIntegrationJobResultsByChunks(string integrationJobId, byte[] value, ChunkMetadataDto chunkMetadataDto, string integrationUserName = "")
        {
            // Every chunk is saved first, the last one included. Until the set is complete the
            // call returns without processing anything.
            this.ChunkStorage.Save(value, chunkMetadataDto);
            if (!this.ChunkStorage.IsComplete(chunkMetadataDto.Id))
            {
                return;
            }

            var dataSet = this.ChunkAssembler.Assemble(this.ChunkStorage.Retrieve(chunkMetadataDto.Id));
            // The chunks are deleted before processing, so a processing failure does not leave
            // them stored. If Assemble throws, Delete is never reached and the chunks remain.
            this.ChunkStorage.Delete(chunkMetadataDto.Id);
            this.ProcessIntegrationJobResults(integrationJobId, dataSet, integrationUserName);
        }

        public virtual void ProcessIntegrationJobFailure(string integrationJobId, string failureMessage)
        {
            // The failure message reported by the service is logged as Fatal on its own, and the
            // job is closed as Failure.
            this.FailIntegrationJob(Guid.Parse(integrationJobId), failureMessage);
        }

        public virtual bool AddLogMessage(string integrationJobId, IntegrationJobLogType jobLogType, string message)
        {
            // The result is whatever TryAddLogMessage reports about whether the logger took the
            // message.
            return this.GetJobLogger(Guid.Parse(integrationJobId)).TryAddLogMessage(jobLogType, message);
        }

        public virtual bool ShouldFailJob(string integrationJobId)
        {
            return this.GetJobLogger(Guid.Parse(integrationJobId)).ThresholdReached();
        }

        public virtual void StartIntegrationJob(Guid integrationJobId)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            var integrationJob = unitOfWork.GetRepository<IntegrationJob>().Get(integrationJobId);
            // The host is this machine's DNS name, the one that claimed and ran the job.
            integrationJob.Status = IntegrationJobStatus.InProgress.ToString();
            integrationJob.StartDateTime = DateTimeOffset.Now;
            integrationJob.Host = Dns.GetHostName();
            unitOfWork.Save();
        }

        /// <summary>
        /// Success, or completed with the errors or warnings that its log counted.
        /// </summary>
        public virtual void FinishIntegrationJob(Guid integrationJobId)
        {
            var integrationJob = this.ReloadJob(integrationJobId);
            // A cancel request takes precedence over the counts, so a job with errors still closes
            // as Canceled. Otherwise errors come before warnings: 0 errors and 2 warnings give
            // CompletedWithWarnings.
            var status = integrationJob.Status == IntegrationJobStatus.CancelRequested.ToString() ? IntegrationJobStatus.Canceled
                : integrationJob.ErrorCount > 0 ? IntegrationJobStatus.CompletedWithErrors
                : integrationJob.WarningCount > 0 ? IntegrationJobStatus.CompletedWithWarnings
                : IntegrationJobStatus.Success;
            this.CloseIntegrationJob(integrationJob, status);
        }

        public virtual void FailIntegrationJob(Guid integrationJobId, string failureMessage, Exception exception = null)
        {
            // The Fatal entry is written before the job is closed. With an exception the message
            // reads "<message>: <full exception text>".
            this.GetJobLogger(integrationJobId).Fatal(exception == null ? failureMessage : failureMessage + ": " + ExceptionMessageHelper.GetFullErrorMessage(exception));
            this.CloseIntegrationJob(this.ReloadJob(integrationJobId), IntegrationJobStatus.Failure);
        }

        protected virtual void CloseIntegrationJob(IntegrationJob integrationJob, IntegrationJobStatus status)
        {
            var now = DateTimeOffset.Now;
            integrationJob.Status = status.ToString();
            integrationJob.EndDateTime = now;
            // The duration is counted in seconds from the start; a job with no StartDateTime gets
            // 0. A job started 90.5 seconds ago gets 90.5.
            integrationJob.Duration = (decimal)(now - (integrationJob.StartDateTime ?? now)).TotalSeconds;
            var jobDefinition = integrationJob.JobDefinition;
            jobDefinition.LastRunDateTime = now;
            jobDefinition.LastRunStatus = status.ToString();
            jobDefinition.LastRunJobNumber = integrationJob.JobNumber.ToString();
            // The save comes before scheduling, so the job's end state and the definition's
            // last-run fields are stored even if scheduling throws.
            this.UnitOfWorkFactory.GetUnitOfWork().Save();

            // A recurring definition queues its next run.
            if (!integrationJob.IsRealTime && !integrationJob.IsPreview)
            {
                // Real-time and preview jobs never schedule a next run; for every other job, the
                // close time is passed as the base for the next one.
                this.IntegrationJobSchedulingService.ScheduleNextJob(jobDefinition, now);
            }
        }

        protected IJobLogger GetJobLogger(Guid integrationJobId)
        {
            // Each call asks the factory for a logger, passing the unit of work factory and the
            // general settings.
            return this.JobLoggerFactory.GetJobLogger(integrationJobId, this.UnitOfWorkFactory, this.IntegrationGeneralSettings);
        }

        /// <summary>
        /// The job as the database has it now (its logger counts on a connection of its own), with its
        /// definition (a postprocessor may leave lazy loading off).
        /// </summary>
        private IntegrationJob ReloadJob(Guid integrationJobId)
        {
            var unitOfWork = this.UnitOfWorkFactory.GetUnitOfWork();
            // Include loads the definition eagerly. Refresh then overwrites any cached values with
            // the database's values, such as the error counts the logger wrote. First throws if no
            // row has the id.
            var integrationJob = unitOfWork.GetRepository<IntegrationJob>().GetTable().Include(o => o.JobDefinition).First(o => o.Id == integrationJobId);
            unitOfWork.Refresh(integrationJob);
            return integrationJob;
        }

        private IQueryable<IntegrationJob> FinishedJobs(string connectionName)
        {
            // Only the three completed statuses count as finished; Failure, Canceled and jobs
            // still running are left out. The query is untracked and filtered by connection name.
            var finished = new[] { IntegrationJobStatus.Success, IntegrationJobStatus.CompletedWithErrors, IntegrationJobStatus.CompletedWithWarnings }.Select(o => o.ToString()).ToList();
            return this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<IntegrationJob>().GetTableAsNoTracking()
                .Where(o => o.JobDefinition.IntegrationConnection.Name == connectionName && finished.Contains(o.Status));
        }
    }
}
