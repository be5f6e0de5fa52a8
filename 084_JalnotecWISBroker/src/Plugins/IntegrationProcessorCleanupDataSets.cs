namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Linq;

    using Jalnotec.Common;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// Delete old data set files.
    /// </summary>
    public class IntegrationProcessorCleanupDataSets : IIntegrationProcessor
    {
        /// <summary>
        /// The job logger.
        /// </summary>
        protected IntegrationJobLogger JobLogger;

        /// <summary>
        /// The retention days cannot be blank exception message.
        /// </summary>
        protected const string RetentionDaysCannotBeBlankExceptionMessage = "Integration Job Post Processor parameter named RetentionDays cannot be blank";

        /// <summary>
        /// The retention days required exception message.
        /// </summary>
        protected const string RetentionDaysRequiredExceptionMessage = "Integration Job Post Processor parameter named RetentionDays required";
        
        /// <summary>
        /// The retention days need to be integer message.
        /// </summary>
        protected const string RetentionDaysNeedToBeIntegerMessage = "Integration Job Post Processor parameter named RetentionDays needs to be an Integer value";

        /// <summary>
        /// The begin delete file message.
        /// </summary>
        protected const string BeginDeleteFileMessage = "Begin Delete of stored Datasets older than {0}";

        /// <summary>
        /// The end delete file message.
        /// </summary>
        protected const string EndDeleteFileMessage = "End Delete of stored Datasets older than {0}";

        /// <summary>
        /// The delete file message.
        /// </summary>
        protected const string DeleteFileMessage = "Deleting File: {0}";

        /// <summary>
        /// The delete file error.
        /// </summary>
        protected const string DeleteFileError = "Error Deleting File: {0}";

        /// <summary>
        /// The job definition required.
        /// </summary>
        protected const string JobDefinitionRequired = "Job Definition Required";

        /// <summary>
        /// The retention days default.
        /// </summary>
        protected const int RetentionDaysDefault = 7;

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegrationProcessorCleanupDataSets"/> class.
        /// </summary>
        /// <param name="dataSetStorage">The data set storage.</param>
        public IntegrationProcessorCleanupDataSets(IDataSetStorage dataSetStorage)
        {
            this.DataSetStorage = dataSetStorage;
        }

        /// <summary>
        /// Gets the data set storage.
        /// </summary>
        protected virtual IDataSetStorage DataSetStorage { get; }

        /// <summary>
        /// Executes the specified site connection.
        /// </summary>
        /// <param name="siteConnection">The site connection.</param>
        /// <param name="integrationJob">The integration job.</param>
        /// <param name="jobStep">The job step.</param>
        /// <returns>Data set.</returns>
        /// <exception cref="Exception">Thrown when a file cannot be deleted.</exception>
        public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            JobLogger = new IntegrationJobLogger(siteConnection, integrationJob);
            // The boundary is checked before any deletion, so a missing or invalid RetentionDays
            // fails the job before any file is touched.
            var retentionDate = GetRetentionDateBoundary(integrationJob, siteConnection);
            JobLogger.Info(string.Format(BeginDeleteFileMessage, retentionDate.ToString(CultureInfo.InvariantCulture)), true);
            try
            {
                // The first file that fails to delete stops the loop and the exception is
                // rethrown. Files already deleted stay deleted, and the remaining expired files
                // are left for a later run.
                foreach (var filename in this.DataSetStorage.ExpiredFiles(retentionDate, siteConnection.GetArchiveDataSetDirectory()))
                {
                    try
                    {
                        this.DataSetStorage.DeleteFile(filename);
                        JobLogger.Info(string.Format(DeleteFileMessage, filename), true);
                    }
                    catch (Exception)
                    {
                        // The inner handler logs which file failed. The outer handler then logs
                        // the exception text and the end marker before rethrowing.
                        JobLogger.Error(string.Format(DeleteFileError, filename), true);
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                JobLogger.Error(ex.Message, true);
                // The end marker is logged on failure as well, so every begin entry has a matching
                // end entry.
                JobLogger.Info(string.Format(EndDeleteFileMessage, retentionDate.ToString(CultureInfo.InvariantCulture)), true);
                throw;
            }
            JobLogger.Info(string.Format(EndDeleteFileMessage, retentionDate.ToString(CultureInfo.InvariantCulture)), true);
            return new DataSet();
        }

        /// <summary>
        /// Gets the retention date boundary.
        /// </summary>
        /// <param name="integrationJob">The integration job.</param>
        /// <param name="siteConnection">The site connection.</param>
        /// <returns>The retention date.</returns>
        /// <exception cref="ArgumentNullException">integrationJob.JobDefinition</exception>
        protected virtual DateTime GetRetentionDateBoundary(IntegrationJob integrationJob, SiteConnection siteConnection)
        {
            if (integrationJob.JobDefinition == null)
            {
                // This message is logged before the throw, because the other parameter errors
                // below are only thrown and rely on the caller to log them.
                JobLogger.Error(JobDefinitionRequired, true);
                throw new ArgumentNullException(JobDefinitionRequired);
            }

            // The parameter name is matched ignoring case, and the first match wins if the name
            // appears more than once.
            var retentionDaysParameter = integrationJob.IntegrationJobParameters.FirstOrDefault(
                o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("RetentionDays"));
            if (retentionDaysParameter == null)
            {
                throw new ArgumentException(RetentionDaysRequiredExceptionMessage);
            }
            if (string.IsNullOrEmpty(retentionDaysParameter.Value))
            {
                throw new ArgumentOutOfRangeException(RetentionDaysCannotBeBlankExceptionMessage);
            }
            var retentionDays = 0;
            if (!int.TryParse(retentionDaysParameter.Value, out retentionDays))
            {
                throw new FormatException(RetentionDaysNeedToBeIntegerMessage);
            }

            // The boundary is counted from midnight today, not from the current time. For example,
            // a value of 7 on the 10th gives the 3rd at 00:00. A value of zero gives today, and a
            // negative value gives a future date. RetentionDaysDefault is never used here, because
            // a missing value throws instead.
            return DateTime.Today.AddDays(-retentionDays);
        }
    }
}
