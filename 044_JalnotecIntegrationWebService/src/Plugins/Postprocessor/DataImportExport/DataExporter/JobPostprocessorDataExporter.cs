/*
 * Runs an export job as a postprocessor. It reloads the job through its own unit of work and
 * counts the records to export. It then streams the records batch by batch from the object's
 * exporter into a new spreadsheet, stores the file, and records the file's location and notes on
 * the job. The caller must set IntegrationJob and JobLogger before Execute. Execute replaces
 * IntegrationJob with the copy loaded here, so its changes are saved by this unit of work.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Threading;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

    /// <summary>
    /// The export of the job's ExportObject (its ExportColumnList, comma-separated property names,
    /// filtered by ExportQuery) as the admin user who made the job sees it: the exporter of that
    /// object writes the rows into a spreadsheet under DataSet\ImportExport, whose path becomes the
    /// job's DatasetFileLocation (removed by the CleanupExportSpreadsheets job once expired).
    /// </summary>
    [DependencyName("DataExporter")]
    public class JobPostprocessorDataExporter : IJobPostprocessor
    {
        protected readonly IDataExporterFactory DataExporterFactory;
        protected readonly ILinqDataService DataService;
        protected readonly ISpreadsheetService SpreadsheetService;
        protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
        protected readonly IUnitOfWork UnitOfWork;

        public JobPostprocessorDataExporter(IUnitOfWorkFactory unitOfWorkFactory, IDataExporterFactory dataExporterFactory, ILinqDataService dataService, ISpreadsheetService spreadsheetService, IEntityDefinitionHelper entityDefinitionHelper)
        {
            this.DataExporterFactory = dataExporterFactory;
            this.DataService = dataService;
            this.SpreadsheetService = spreadsheetService;
            this.EntityDefinitionHelper = entityDefinitionHelper;
            // Obtained once here and used for both saves in Execute.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        /// <summary>
        /// Does nothing; a running export stops only through the cancellation token checked between
        /// batches.
        /// </summary>
        public virtual void Cancel()
        {
        }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
            var exportObject = this.IntegrationJob.ExportObject;
            // Splits on commas, trims and drops blanks; e.g. " Name, ,Price " gives Name and
            // Price.
            var columns = this.IntegrationJob.ExportColumnList.Split(',').Select(o => o.Trim()).Where(o => !o.IsBlank()).ToList();
            this.JobLogger.Info("Export Object: " + exportObject);

            // Set before the exporter is obtained, so both counting and reading run as the job's
            // creator.
            this.DataService.UserNameToRunAs = this.IntegrationJob.CreatedBy;
            var exporter = this.DataExporterFactory.GetDataExporter(exportObject, this.DataService);
            this.IntegrationJob.RecordCount = exporter.GetRecordCount(exportObject, this.IntegrationJob.ExportQuery, columns);
            // The record count is saved before any data is read, so it is stored even if the
            // export later fails or is cancelled.
            this.UnitOfWork.Save();

            this.SpreadsheetService.Create(exportObject);
            // Only a whole entity gets a header of property labels and natural keys; for
            // "Entity.Property" the header grows from the data's own column names as rows are
            // written.
            if (!exportObject.Contains("."))
            {
                this.SpreadsheetService.WriteHeader(columns.Select(o => this.EntityDefinitionHelper.GetPropertyLabel(exportObject, o)), this.EntityDefinitionHelper.GetNaturalKeyLabels(exportObject));
            }

            var rowsWritten = 0;
            foreach (var batch in exporter.GetData(exportObject, this.IntegrationJob.ExportQuery, columns))
            {
                // A cancellation throws before the file is saved, so the job gets no
                // DatasetFileLocation.
                cancellationToken.ThrowIfCancellationRequested();
                this.SpreadsheetService.WriteRowsToSpreadsheet(batch, 0, batch.Count);
                rowsWritten += batch.Count;
            }

            // E.g. object Product and job number 42 give DataSet\ImportExport\Export_Product_42_
            // followed by a new guid and .xlsx; the guid keeps repeated runs from sharing a name.
            var fileLocation = "DataSet\\ImportExport\\Export_" + exportObject + "_" + this.IntegrationJob.JobNumber + "_" + Guid.NewGuid() + ".xlsx";
            this.SpreadsheetService.SaveSpreadsheet(fileLocation, "xlsx");
            this.IntegrationJob.DatasetFileLocation = fileLocation;
            // For "Entity.Property", only the entity part supplies the label.
            this.IntegrationJob.Notes = "Exporting " + this.EntityDefinitionHelper.GetEntityPluralizedLabel(exportObject.Split('.')[0].Trim());
            this.UnitOfWork.Save();
            this.JobLogger.Info($"{rowsWritten} rows exported to {fileLocation}.");
        }
    }
}
