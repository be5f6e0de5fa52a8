/*
 * Builds log messages for the steps of reading flat files: file access, parsing, filtering, and
 * applying select and where clauses. Most messages go out at a fixed level. File-access failures
 * and an empty file search go through LogFlatFileError instead, whose level comes from the job
 * step's FlatFileErrorHandling setting. The step given to the constructor also supplies the
 * FromClause shown in the files-found message.
 */
using Jalnotec.Common.Extensions;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.LogHelpers
{
    public class LogHelperFlatFile : LogHelperBase
    {
        /// <summary>
        /// Read by LogFilesFoundMessage for FromClause and by LogFlatFileError for the
        /// error-handling setting.
        /// </summary>
        private readonly JobDefinitionStep JobDefinitionStep;

        public LogHelperFlatFile(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep)
            : base(siteConnection, integrationJob)
        {
            this.JobDefinitionStep = jobDefinitionStep;
        }

        public void LogFileProcessingStart(string fileName)
        {
            this.LogDebug("Starting processing file " + fileName);
        }

        public void LogFileProcessingFinish(string fileName)
        {
            this.LogDebug("Finished processing file " + fileName);
        }

        public void LogFileAccessException(string message, string fileName)
        {
            // Goes through the configurable level, unlike the parse and filter exceptions below,
            // which always log as errors.
            LogFlatFileError("Exception " + message + " occurred trying to access file " + fileName + ", skipping this file");
        }

        public void LogFileParseException(string message, string fileName)
        {
            this.LogError("Exception reading file " + fileName + ", moving to bad folder. Message: " + message);
        }

        public void LogFileFilterException(string message, string fileName)
        {
            this.LogError("Exception filtering file " + fileName + ", moving to bad folder. Message: " + message);
        }

        public void LogApplySelectClauseStart(string selectClause)
        {
            this.LogDebug("Started applying select clause. Select clause: " + selectClause);
        }

        public void LogApplySelectClauseFinish()
        {
            this.LogDebug("Finished applying select clause.");
        }

        public void LogApplyWhereClauseStart(string whereClause)
        {
            this.LogDebug("Started applying where clause. Where clause: " + whereClause);
        }

        public void LogApplyWhereClauseFinish(int numberOfRows)
        {
            this.LogDebug($"Finished applying where clause. Total rows: {numberOfRows}");
        }

        public void LogFilesFoundMessage(int fileCount)
        {
            // Zero files is the only count treated as a possible error. For example, with a count
            // of 0 and handling set to Warning, the "No files found" text is logged as a warning.
            string message = fileCount == 0 ? $"No files found matching '{this.JobDefinitionStep.FromClause}'." : $"Found {fileCount} files matching '{this.JobDefinitionStep.FromClause}'.";
            if (fileCount == 0)
            {
                this.LogFlatFileError(message);
                return;
            }

            this.LogInfo(message);
        }

        public void LogFlatFileError(string message)
        {
            // The setting is parsed again on every call.
            var errorHandling = this.JobDefinitionStep.FlatFileErrorHandling.EnumParse<Integration.Enums.LookupErrorHandlingType>();
            switch (errorHandling)
            {
                case Integration.Enums.LookupErrorHandlingType.Error:
                    this.LogError(message);
                    break;
                case Integration.Enums.LookupErrorHandlingType.Warning:
                    this.LogWarn(message);
                    break;
                // Ignore still writes the message, but at info level.
                case Integration.Enums.LookupErrorHandlingType.Ignore:
                    this.LogInfo(message);
                    break;
                // Any value other than the three listed members falls here and logs as a warning.
                default:
                    this.LogWarn(message);
                    break;
            }
        }
    }
}
