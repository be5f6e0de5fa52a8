/*
 * Writes an integration job's log lines and its error and warning counts with plain ADO.NET
 * commands. It does not go through the entity framework. The factory builds one logger per job id.
 * Every level-specific method funnels into Add, which drops debug lines when debugging is off,
 * works out the module name, trims the message and issues a single batched insert-and-count
 * command. ThresholdReached and the debug check both re-read the job and its definition on every
 * call, so they see counts written since the last call.
 */
namespace Jalnotec.Integration.WebService
{
    using System;
    using System.Data;

    using Jalnotec.Common.Logging;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;

    /// <summary>
    /// Gives each integration job its logger (written from IJobLoggerFactory's callers).
    /// </summary>
    public class JobLoggerFactory : IJobLoggerFactory, ISingletonLifetime
    {
        public IJobLogger GetJobLogger(Guid integrationJobId, IUnitOfWorkFactory unitOfWorkFactory, IntegrationGeneralSettings integrationGeneralSettings)
        {
            // Each call returns a new logger bound to the given job id and settings.
            return new JobLogger(integrationJobId, integrationGeneralSettings);
        }
    }

    /// <summary>
    /// Writes a job's IntegrationJobLog rows and counts its errors and warnings on the job, on a
    /// connection of its own, so a log line is kept whatever becomes of the unit of work of the
    /// postprocessor that writes it. A message "Module\0Text" (as the service's logger sends it)
    /// keeps Module as the log's module name. The job's definition sets the debug level and the
    /// error and warning thresholds (MaxErrorsBeforeFail, MaxWarningsBeforeFail; 0 is none).
    /// </summary>
    public class JobLogger : IJobLogger
    {
        private readonly Guid integrationJobId;
        private readonly IntegrationGeneralSettings integrationGeneralSettings;

        public JobLogger(Guid integrationJobId, IntegrationGeneralSettings integrationGeneralSettings)
        {
            this.integrationJobId = integrationJobId;
            this.integrationGeneralSettings = integrationGeneralSettings;
        }

        [Obsolete("Use IntegrationJobLogType specific methods instead.")]
        public void AddLogMessage(IntegrationJob integrationJob, IntegrationJobLogType jobLogType, string message) => this.TryAddLogMessage(jobLogType, message);

        public void LogMissingLookup(string message, LookupErrorHandlingType lookupErrorHandling)
        {
            // Only the Error and Warning handling types log; any other handling type writes
            // nothing.
            if (lookupErrorHandling == LookupErrorHandlingType.Error)
            {
                this.Error(message);
            }
            else if (lookupErrorHandling == LookupErrorHandlingType.Warning)
            {
                this.Warning(message);
            }
        }

        /// <summary>
        /// Overloads without a step log with an empty module name unless the message carries its
        /// own.
        /// </summary>
        public void Debug(string message) => this.Add(IntegrationJobLogType.Debug, message, null);

        public void DebugOrInfo(string message, bool logAsDebug) => this.Add(logAsDebug ? IntegrationJobLogType.Debug : IntegrationJobLogType.Info, message, null);

        public void Info(string message) => this.Add(IntegrationJobLogType.Info, message, null);

        public void Warning(string message) => this.Add(IntegrationJobLogType.Warn, message, null);

        public void Error(string message) => this.Add(IntegrationJobLogType.Error, message, null);

        public void Fatal(string message) => this.Add(IntegrationJobLogType.Fatal, message, null);

        public void Debug(string message, JobDefinitionStep jobDefinitionStep) => this.Add(IntegrationJobLogType.Debug, message, jobDefinitionStep);

        public void DebugOrInfo(string message, JobDefinitionStep jobDefinitionStep, bool logAsDebug) => this.Add(logAsDebug ? IntegrationJobLogType.Debug : IntegrationJobLogType.Info, message, jobDefinitionStep);

        public void Info(string message, JobDefinitionStep jobDefinitionStep) => this.Add(IntegrationJobLogType.Info, message, jobDefinitionStep);

        public void Warning(string message, JobDefinitionStep jobDefinitionStep) => this.Add(IntegrationJobLogType.Warn, message, jobDefinitionStep);

        public void Error(string message, JobDefinitionStep jobDefinitionStep) => this.Add(IntegrationJobLogType.Error, message, jobDefinitionStep);

        public void Fatal(string message, JobDefinitionStep jobDefinitionStep) => this.Add(IntegrationJobLogType.Fatal, message, jobDefinitionStep);

        /// <summary>
        /// For callers that must not stop on a logging failure: any exception from Add is caught
        /// here.
        /// </summary>
        public bool TryAddLogMessage(IntegrationJobLogType jobLogType, string message)
        {
            try
            {
                this.Add(jobLogType, message, null);
                return true;
            }
            catch (Exception exception)
            {
                // The failure goes to the application log with the job id, and false tells the
                // caller the line was not kept.
                LogHelper.For(this).Error("Unable to log to integration job " + this.integrationJobId, exception);
                return false;
            }
        }

        public bool ThresholdReached()
        {
            // Read fresh on every call, so errors and warnings logged since the previous check
            // count.
            var job = this.ReadJob();
            // A limit of 0 turns that check off; e.g. MaxErrors 10 trips once Errors reaches 10,
            // while MaxWarnings 0 never trips on warnings.
            return (job.MaxErrors > 0 && job.Errors >= job.MaxErrors) || (job.MaxWarnings > 0 && job.Warnings >= job.MaxWarnings);
        }

        protected virtual void Add(IntegrationJobLogType jobLogType, string message, JobDefinitionStep jobDefinitionStep)
        {
            // Checked first, so a dropped debug line costs one read of the job and no write.
            if (jobLogType == IntegrationJobLogType.Debug && !this.ReadJob().Debugging)
            {
                return;
            }

            // A null message is logged as empty text rather than failing.
            message = message ?? string.Empty;
            // A step gives a module name such as "Step 3 Load Products"; Trim removes the trailing
            // space when the step has no name.
            var moduleName = jobDefinitionStep != null ? $"Step {jobDefinitionStep.Sequence} {jobDefinitionStep.Name}".Trim() : string.Empty;
            // A NUL character splits a module prefix from the text and overrides any step name;
            // e.g. "Reader\0Row 5 skipped" logs "Row 5 skipped" under module "Reader".
            var separator = message.IndexOf('\0');
            if (separator >= 0)
            {
                moduleName = message.Substring(0, separator);
                message = message.Substring(separator + 1);
            }

            // Missing settings or a size of 0 leave the message whole; e.g. a limit of 4000 cuts a
            // 5000-character message to its first 4000 characters.
            var maxSize = this.integrationGeneralSettings?.JobLogMaxMessageSize ?? 0;
            if (maxSize > 0 && message.Length > maxSize)
            {
                message = message.Substring(0, maxSize);
            }

            // Warn raises WarningCount, and every type not below Error in the enum raises
            // ErrorCount. Debug and Info raise neither, so this depends on the enum's order.
            var counter = jobLogType == IntegrationJobLogType.Warn ? "WarningCount" : jobLogType >= IntegrationJobLogType.Error ? "ErrorCount" : null;
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // The insert computes Sequence as the job's highest Sequence plus one, so the
                    // job's first line gets 1; the read and the insert are one statement.
                    command.CommandText = "INSERT INTO IntegrationJobLog (Id, IntegrationJobId, Sequence, TypeName, LogDateTime, Message, ModuleName, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy) "
                        + "SELECT @id, @jobId, COALESCE(MAX(Sequence), 0) + 1, @typeName, @now, @message, @moduleName, @now, 'system', @now, 'system' FROM IntegrationJobLog WHERE IntegrationJobId = @jobId";
                    if (counter != null)
                    {
                        // counter is always one of two fixed column names, never caller text, and
                        // the update runs in the same command as the insert.
                        command.CommandText += $"; UPDATE IntegrationJob SET {counter} = {counter} + 1 WHERE Id = @jobId";
                    }

                    DbConnectionFactory.AddParameter(command, "id", Guid.NewGuid());
                    DbConnectionFactory.AddParameter(command, "jobId", this.integrationJobId);
                    DbConnectionFactory.AddParameter(command, "typeName", jobLogType.ToString());
                    // One timestamp fills LogDateTime, CreatedOn and ModifiedOn.
                    DbConnectionFactory.AddParameter(command, "now", DateTimeOffset.Now);
                    DbConnectionFactory.AddParameter(command, "message", message);
                    DbConnectionFactory.AddParameter(command, "moduleName", moduleName);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Reads the job's counts together with its definition's limits and debug flag. A missing
        /// job gives zeros and false, so its debug lines are dropped and no threshold is ever
        /// reached.
        /// </summary>
        private (int Errors, int Warnings, int MaxErrors, int MaxWarnings, bool Debugging) ReadJob()
        {
            using (var connection = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT j.ErrorCount, j.WarningCount, d.MaxErrorsBeforeFail, d.MaxWarningsBeforeFail, d.DebuggingEnabled FROM IntegrationJob j JOIN JobDefinition d ON d.Id = j.JobDefinitionId WHERE j.Id = @jobId";
                    DbConnectionFactory.AddParameter(command, "jobId", this.integrationJobId);
                    using (var reader = command.ExecuteReader())
                    {
                        // The positions follow the SELECT list; Convert turns the provider's
                        // numeric and bit values into int and bool.
                        return reader.Read()
                            ? (Convert.ToInt32(reader[0]), Convert.ToInt32(reader[1]), Convert.ToInt32(reader[2]), Convert.ToInt32(reader[3]), Convert.ToBoolean(reader[4]))
                            : (0, 0, 0, 0, false);
                    }
                }
            }
        }
    }
}
