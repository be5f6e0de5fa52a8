/*
 * Removes expired data set files after a job runs. Execute turns the job's RetentionDays parameter
 * into a cutoff, asks the storage for the files older than it, then deletes them one at a time and
 * checks the cancellation token between files. The retention value is the job's own value, or the
 * definition's default when that is blank. A missing, blank or non-numeric value throws before any
 * file is touched. JobLogger and IntegrationJob must be set before Execute runs;
 * JobPostprocessorFactory sets both.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.Resources;

    /// <summary>
    /// Deletes the stored files older than the job parameter RetentionDays (counted from midnight
    /// today). A file that can't be deleted is logged and left for the next run.
    /// </summary>
    [DependencyName("CleanupDataSets")]
    public class JobPostprocessorCleanupDataSets : IJobPostprocessor
    {
        public JobPostprocessorCleanupDataSets(IDataSetStorage dataSetStorage)
        {
            this.DataSetStorage = dataSetStorage;
        }

        protected IDataSetStorage DataSetStorage { get; }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // With RetentionDays 30 the cutoff is midnight 30 days before today, whatever the hour
            // of the run. With 0 the cutoff is today's midnight.
            var deleteDateBoundary = DateTime.Today.AddDays(-this.GetRetentionDays());
            this.JobLogger.Info(LoggingMessages.StartingDeleteDatasets);
            // The list is built once, so the count that is logged and the files the loop deletes
            // are the same set.
            var files = this.GetFilesToDelete(deleteDateBoundary).ToList();
            this.JobLogger.Info(string.Format(LoggingMessages.DeletingFileInfo, files.Count));
            foreach (var file in files)
            {
                // Cancellation is checked before each deletion, so a cancel stops the run between
                // files: files already deleted stay gone and OperationCanceledException leaves
                // Execute.
                cancellationToken.ThrowIfCancellationRequested();
                try
                {
                    this.DataSetStorage.DeleteFile(file);
                }
                catch (Exception)
                {
                    // Only the file name is logged; the exception itself is dropped and the loop
                    // moves on to the next file.
                    this.JobLogger.Warning(string.Format(LoggingMessages.DeletingFileError, file));
                }
            }

            this.JobLogger.Info(LoggingMessages.FinishedDeleteDatasets);
        }

        public virtual void Cancel()
        {
        }

        /// <summary>
        /// The default asks the storage for files older than the cutoff; a subclass can override
        /// this to pick the files another way.
        /// </summary>
        protected virtual IEnumerable<string> GetFilesToDelete(DateTime deleteDateBoundary)
        {
            return this.DataSetStorage.ExpiredFiles(deleteDateBoundary);
        }

        protected virtual int GetRetentionDays()
        {
            // The parameter is matched by its definition name in any letter case; if several
            // match, the first one wins.
            var parameter = this.IntegrationJob.IntegrationJobParameters.FirstOrDefault(o => o.JobDefinitionParameter.Name.EqualsIgnoreCase("RetentionDays"));
            if (parameter == null)
            {
                throw new ArgumentException(ExceptionMessages.RetentionDaysRequired);
            }

            // A blank job value falls back to the definition's default, so a job value "" with a
            // default "14" gives 14.
            var value = parameter.Value.IsBlank() ? parameter.JobDefinitionParameter.DefaultValue : parameter.Value;
            if (value.IsBlank())
            {
                throw new ArgumentException(ExceptionMessages.RetentionDaysEmpty);
            }

            // int.TryParse takes an optional sign and surrounding spaces, so " 7 " parses to 7,
            // while "7.5" or "seven" throw FormatException.
            if (!int.TryParse(value, out var retentionDays))
            {
                throw new FormatException(ExceptionMessages.RetentionDaysNonInteger);
            }

            return retentionDays;
        }
    }
}
