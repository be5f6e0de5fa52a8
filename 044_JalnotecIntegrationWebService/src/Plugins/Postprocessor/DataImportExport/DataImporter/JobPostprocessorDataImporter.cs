/*
 * Runs a spreadsheet import as a job postprocessor. Execute reloads the job, moves the uploaded
 * file to a unique path, stores the row count and an audit entry, and then gets an importer for
 * the job's export object from the factory. It checks the column headers against the target
 * entity, and also against the parent entity when the name is dotted such as
 * "wishList.WishListProducts". An optional validate-only pass runs every row inside a transaction
 * that is rolled back. The real pass then tallies each row result into three counters, which are
 * written to the job every 100 rows and again at the end. One unit of work, created in the
 * constructor, is shared by every method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.StorageProvider;
using Jalnotec.Data;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataImporter
{
    [DependencyName("DataImporter")]
    public class JobPostprocessorDataImporter : IJobPostprocessor
    {
        protected readonly IDataImporterFactory DataImporterFactory;
        protected readonly ISystemStorageProvider SystemStorageProvider;
        protected readonly IEntityDefinitionHelper EntityDefinitionHelper;
        protected readonly ISpreadsheetService SpreadsheetService;
        /// <summary>
        /// Obtained once in the constructor and used for every save, transaction and Clear call.
        /// Because Clear detaches tracked entities, IntegrationJob is loaded again after each
        /// Clear.
        /// </summary>
        protected IUnitOfWork UnitOfWork;

        public JobPostprocessorDataImporter(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper, ISpreadsheetService spreadsheetService, IDataImporterFactory dataImporterFactory, ISystemStorageProvider systemStorageProvider)
        {
            this.DataImporterFactory = dataImporterFactory;
            this.SystemStorageProvider = systemStorageProvider;
            this.EntityDefinitionHelper = entityDefinitionHelper;
            this.SpreadsheetService = spreadsheetService;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        /// <summary>
        /// Reset to zero at the start of each ImportSpreadsheet call, so after Execute it holds
        /// only the last pass's counts. Execute's finally block reads it to decide whether an error
        /// file is written.
        /// </summary>
        public int RecordsInError { get; set; }

        public int RecordsInserted { get; set; }

        public int RecordsModified { get; set; }

        public virtual void Cancel()
        {
        }

        /// <summary>
        /// Must be set by the caller before Execute runs; the logger is used throughout and is also
        /// passed to every importer the factory creates.
        /// </summary>
        public IJobLogger JobLogger { get; set; }

        /// <summary>
        /// The caller must set this before Execute. Only its Id is read before the property is
        /// replaced with a freshly loaded copy.
        /// </summary>
        public IntegrationJob IntegrationJob { get; set; }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
            this.SpreadsheetService.OpenSpreadsheet(this.IntegrationJob.DatasetFileLocation);

            string entityName = this.IntegrationJob.ExportObject;

            // This name is mapped to a single-level name, so the rest of the import treats it as
            // having no parent and skips the parent validation and the assignment steps.
            entityName = entityName.EqualsIgnoreCase("wishList.GlobalCustomers") ? "WishListCustomer" : entityName;

            // For example, "wishList.WishListProducts" becomes ["wishList", "WishListProducts"];
            // element 0 is always treated as the parent.
            List<string> entityHierarchyNames = entityName.Split('.').Select(o => o.Trim()).ToList();

            // The spreadsheet was already opened from the original location. This call moves the
            // file and points DatasetFileLocation at the new path, so any later save writes to the
            // moved file.
            this.UpdateIntegrationJob(entityName);

            this.JobLogger.Info("Import Object: " + this.GetEntityNameLabel(entityName));

            string[] columnsToImport = this.SpreadsheetService.GetColumns().ToArray();

            int numberOfRecordsToImport = this.SpreadsheetService.GetRecordCount();
            this.UpdateIntegrationJobWithRecordCount(numberOfRecordsToImport);

            // Must come after the record count is stored, because the audit text reads
            // IntegrationJob.RecordCount.
            this.AddAuditRecord(entityName);

            IDataImporter importService = this.DataImporterFactory.GetDataImporter(entityName, this.IntegrationJob, this.JobLogger, this.SpreadsheetService);
            List<string> columnsToSkipValidation = importService.GetColumnsToSkipValidation().ToList();
            string parentEntityLabel = this.EntityDefinitionHelper.GetEntityLabel(entityHierarchyNames[0]);
            // Child validation skips every column that equals the parent label or starts with
            // "parent label." (case-insensitive). For a single-level name the "parent" is the
            // entity itself, so columns prefixed with its own label are skipped too.
            columnsToSkipValidation.AddRange(columnsToImport.Where(o => o.StartsWith(parentEntityLabel + ".", StringComparison.OrdinalIgnoreCase) || o.EqualsIgnoreCase(parentEntityLabel)).ToList());

            if (!this.ValidateSpreadsheetColumns(entityName, columnsToImport, columnsToSkipValidation))
            {
                string message = "Import aborted because spreadsheet validation failed. See previous log message(s) for details.";
                this.JobLogger.Error(message);
                throw new DataException(message);
            }

            // The second skip list is the reverse of the first. It holds the parent importer's own
            // list plus every column that is not prefixed with "parent label.". As a result only
            // the prefixed columns are checked against the parent.
            columnsToSkipValidation = this.DataImporterFactory.GetDataImporter(entityHierarchyNames[0], this.IntegrationJob, this.JobLogger, this.SpreadsheetService).GetColumnsToSkipValidation().ToList();
            columnsToSkipValidation.AddRange(columnsToImport.Where(o => !o.StartsWith(parentEntityLabel + ".", StringComparison.OrdinalIgnoreCase)).ToList());

            if (entityName.EqualsIgnoreCase("wishList.WishListProducts"))
            {
                string customerLabel = this.EntityDefinitionHelper.GetEntityLabel("Customer");
                // Union appends these three labels only if they are not already present. This lets
                // the parent key checks pass for wish-list products, but it changes only the array
                // used for validation. The skip list was already built from the original columns.
                columnsToImport = columnsToImport.Union(new [] { this.EntityDefinitionHelper.GetPropertyLabel("WishList", "UserProfileId"), customerLabel + "." + this.EntityDefinitionHelper.GetPropertyLabel("Customer", "ErpNumber"), customerLabel + "." + this.EntityDefinitionHelper.GetPropertyLabel("Customer", "ErpSequence") }).ToArray();
            }

            // Parent validation runs only for dotted names; for a single-level name the first
            // check has already covered everything.
            if (entityHierarchyNames.Count > 1 && !this.ValidateSpreadsheetColumns(entityHierarchyNames[0], columnsToImport, columnsToSkipValidation))
            {
                string message = "Import aborted because spreadsheet validation failed. See previous log message(s) for details.";
                this.JobLogger.Error(message);
                throw new DataException(message);
            }

            bool validateFirst;
            try
            {
                // Any exception from reading the parameter, such as a missing parameter, is
                // treated as "false", so validation-first is opt-in.
                validateFirst = this.GetParameter(this.IntegrationJob, "ValidateFirst").EqualsIgnoreCase("true");
            }
            catch
            {
                validateFirst = false;
            }
            
            if (validateFirst)
            {
                this.SpreadsheetService.UseErrorSpreadsheet = false;
                // In this pass the whole sheet, including the added "Errors" column, is what gets
                // saved back over the job file if validation fails.
                this.SpreadsheetService.AddColumn("Errors");

                if (!this.ImportSpreadsheet(importService, entityName, cancellationToken, true))
                {
                    string message = "Import aborted. Spreadsheet did not pass validation.";
                    this.JobLogger.Error(message);
                    this.SpreadsheetService.SaveSpreadsheet(this.IntegrationJob.DatasetFileLocation, "xlsx");
                    // When validation fails, no rows are written. The job reports zero added and
                    // zero modified rows along with the error count, and the method returns before
                    // any real import.
                    this.UpdateRecordImportedCount(0, 0, this.RecordsInError);
                    this.CompleteIntegrationJob();
                    return;
                }
            }
            else
            {
                this.SpreadsheetService.UseErrorSpreadsheet = true;
            }

            try
            {
                // If the validation pass succeeded, this call resets the counters, so the reported
                // totals come only from the real import.
                this.ImportSpreadsheet(importService, entityName, cancellationToken, false);
            }
            catch (OperationCanceledException)
            {
                // Cancellation is logged and swallowed; any other exception propagates after the
                // finally block has saved the counts.
                this.JobLogger.Info("The job stopped because it was cancelled.");
            }
            finally
            {
                if (this.RecordsInError > 0)
                {
                    // The error file name comes from a plain substring replace. For example,
                    // "..._12_<guid>.xlsx" becomes "..._12_<guid>_Errors.xlsx", because ".xls"
                    // also matches inside ".xlsx".
                    string errorFileStoragePath = this.IntegrationJob.DatasetFileLocation.Replace(".xls", "_Errors.xls");
                    this.SpreadsheetService.SaveErrorSpreadsheet(errorFileStoragePath, "xlsx");
                }
                else
                {
                    // The job stays active when any row failed, including when the run was
                    // cancelled with errors. This flag is persisted by the saves that follow.
                    this.IntegrationJob.IsActive = false;
                }

                this.UpdateRecordImportedCount(this.RecordsModified, this.RecordsInserted, this.RecordsInError);
                this.CompleteIntegrationJob();
            }
        }

        /// <summary>
        /// Processes rows 1 through the record count and returns true only when no row was counted
        /// as an error. With validateOnly set, every row runs inside a transaction that is rolled
        /// back, so nothing persists.
        /// </summary>
        public virtual bool ImportSpreadsheet(IDataImporter importService, string entityName, CancellationToken cancellationToken, bool validateOnly)
        {
            this.RecordsInError = 0;
            this.RecordsInserted = 0;
            this.RecordsModified = 0;

            var existingConfiguration = this.UnitOfWork.DataProvider.GetConfiguration();
            // Change tracking is turned off for the whole loop. The finally block restores a copy
            // of the previous configuration even when the loop throws or is cancelled.
            this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(existingConfiguration) { ChangeTrackingEnabled = false });

            try
            {
                int numberOfRecordsToImport = this.SpreadsheetService.GetRecordCount();
                for (int rowNumber = 1; rowNumber <= numberOfRecordsToImport; rowNumber++)
                {
                    // Checked once per row, before any work is done on that row; the exception
                    // passes through the finally block, so the partial counts are still saved.
                    cancellationToken.ThrowIfCancellationRequested();

                    if (validateOnly)
                    {
                        this.UnitOfWork.Clear(true);
                        this.UnitOfWork.BeginTransaction();
                        // After Clear the old job instance is detached, so the job is loaded
                        // inside the new transaction and handed to the importer before the row is
                        // processed.
                        this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
                        importService.IntegrationJob = this.IntegrationJob;
                    }

                    ImportEntityResult result = importService.ImportEntity(entityName, rowNumber, validateOnly);

                    // Result types not listed here fall through without being counted in any
                    // total.
                    switch (result.ResultType)
                    {
                        case ImportEntityResultType.Error:
                            this.RecordsInError++;
                            break;
                        case ImportEntityResultType.Inserted:
                            this.RecordsInserted++;
                            break;
                        case ImportEntityResultType.Modified:
                            this.RecordsModified++;
                            break;
                        case ImportEntityResultType.Unassigned:
                            // set the result to modified when unassigning
                            this.RecordsModified++;
                            break;
                    }

                    List<string> entityHierarchy = entityName.Split('.').Select(o => o.Trim()).ToList();
                    // For dotted names, each successfully imported child is then linked to or
                    // unlinked from its parent. A new parent importer is requested from the
                    // factory for every row.
                    if (result.ResultType != ImportEntityResultType.Error && result.Entity != null && entityHierarchy.Count > 1)
                    {
                        var parentDataImporter = this.DataImporterFactory.GetDataImporter(entityHierarchy[0], this.IntegrationJob, this.JobLogger, this.SpreadsheetService);

                        if (result.ResultType != ImportEntityResultType.Unassigned)
                        {
                            parentDataImporter.AssignEntityToParent(entityName, rowNumber, result.Entity);
                        }
                        else
                        {
                            var unassignResult = parentDataImporter.UnassignEntityToParent(entityName, rowNumber, result.Entity);
                            if (unassignResult.ResultType == ImportEntityResultType.Error)
                            {
                                // An unassigned row has already been counted as modified. If
                                // unlinking then fails, the same row is also counted as an error.
                                this.RecordsInError++;
                            }
                        }
                    }

                    if (validateOnly)
                    {
                        this.UnitOfWork.RollbackTransaction();
                    }

                    // Clearing after every row keeps tracked entities from piling up across the
                    // loop. The job is reloaded because the cleared instance is no longer
                    // attached.
                    this.UnitOfWork.Clear(true);
                    this.IntegrationJob = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJob.Id);
                    importService.IntegrationJob = this.IntegrationJob;

                    // With 250 rows, for example, progress is logged and saved after rows 100 and
                    // 200, and the finally block saves the last totals.
                    if (rowNumber % 100 == 0)
                    {
                        this.JobLogger.Info(validateOnly ? string.Format("{0} rows have been validated.", rowNumber) : string.Format("{0} rows have been processed.", rowNumber));
                        this.UpdateRecordImportedCount(this.RecordsModified, this.RecordsInserted, this.RecordsInError);
                    }
                }
            }
            finally
            {
                this.UpdateRecordImportedCount(this.RecordsModified, this.RecordsInserted, this.RecordsInError);
                this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(existingConfiguration));
            }

            return this.RecordsInError == 0;
        }

        /// <summary>
        /// Returns false if any problem was found; every problem is logged rather than stopping at
        /// the first. For "A.B" the checked type is the type of property B on A, otherwise it is
        /// the name itself.
        /// </summary>
        protected virtual bool ValidateSpreadsheetColumns(string entityName, string[] spreadsheetColumns, IEnumerable<string> columnsToSkipValidation)
        {
            List<string> entityHierarchyNames = entityName.Split('.').Select(o => o.Trim()).ToList();
            string entityType = entityHierarchyNames.Count > 1 ? this.EntityDefinitionHelper.GetPropertyTypeName(entityHierarchyNames[0], entityHierarchyNames[1]) : entityHierarchyNames[0];

            bool hasError = false;

            foreach (var column in spreadsheetColumns)
            {
                // An "Unassign" column is not an entity property, so it is skipped. Columns after
                // it and the key checks below are still checked.
                if (column.EqualsIgnoreCase("Unassign"))
                {
                    continue;
                }

                // The match ignores case, so "Name" and "name" count as duplicates, and the error
                // is logged once for each copy. This check runs before the skip test, so skipped
                // columns are still checked for duplicates.
                if (spreadsheetColumns.Count(o => o.EqualsIgnoreCase(column)) > 1)
                {
                    hasError = true;

                    this.JobLogger.Error("Duplicate column found for " + column + ".");
                }

                // Entries match by prefix, case-insensitively: an entry "X" skips "X", "X.Y" and
                // also "XY".
                if (columnsToSkipValidation.Any(o => column.StartsWith(o, StringComparison.InvariantCultureIgnoreCase)))
                {
                    continue;
                }

                try
                {
                    // An unknown label or a failed lookup throws, and the catch below turns that
                    // into a validation error instead of ending the job.
                    string propertyName = this.EntityDefinitionHelper.GetPropertyNameFromLabel(entityType, column);
                    if (!this.EntityDefinitionHelper.HasAccessToUpdateProperty(entityType, propertyName, this.IntegrationJob.CreatedBy))
                    {
                        hasError = true;
                        this.JobLogger.Error("User " + this.IntegrationJob.CreatedBy + " does not have access to " + entityType + "." + propertyName + ".");
                    }
                }
                catch (Exception ex)
                {
                    hasError = true;
                    LogHelper.For(this).Error("There was an exception while trying to run an import", ex, null, null);
                    this.JobLogger.Error(ex.Message);
                }
            }

            // ensure spreadsheet contains keys for this data set
            if (!spreadsheetColumns.Contains("Id", StringComparer.OrdinalIgnoreCase))
            {
                // Either "Website" with a column starting with "Category" is accepted, or
                // "Category.Website" with a column starting with "Category.Category".
                if (entityType.EqualsIgnoreCase("Category"))
                {
                    if (!spreadsheetColumns.Contains("Website", StringComparer.OrdinalIgnoreCase) || !spreadsheetColumns.Any(o => o.StartsWith("Category", StringComparison.OrdinalIgnoreCase)))
                    {
                        if (!spreadsheetColumns.Contains("Category.Website", StringComparer.OrdinalIgnoreCase) || !spreadsheetColumns.Any(o => o.StartsWith("Category.Category", StringComparison.OrdinalIgnoreCase)))
                        {
                            hasError = true;

                            string message = "Spreadsheet does not contain the correct keys for " + entityType + ".";
                            this.JobLogger.Error(message);
                        }
                    }
                }
                else if (entityType.EqualsIgnoreCase("Specification") || entityType.EqualsIgnoreCase("Document"))
                {
                    // Any column starting with "Product" is enough; otherwise both a column
                    // starting with "Category" and a "Name" column are required.
                    if (!spreadsheetColumns.Any(o => o.StartsWith("Product", StringComparison.OrdinalIgnoreCase)))
                    {
                        if (!spreadsheetColumns.Any(o => o.StartsWith("Category", StringComparison.OrdinalIgnoreCase)) || !spreadsheetColumns.Contains("Name", StringComparer.OrdinalIgnoreCase))
                        {
                            hasError = true;

                            string message = "Spreadsheet does not contain the correct keys for " + entityType + ".";
                            this.JobLogger.Error(message);
                        }
                    }
                }
                else if (entityType.EqualsIgnoreCase("WishList"))
                {
                    if (!spreadsheetColumns.Contains("Name", StringComparer.OrdinalIgnoreCase) && !spreadsheetColumns.Contains("List.Name", StringComparer.OrdinalIgnoreCase))
                    {
                        hasError = true;
                        string message = "Spreadsheet does not contain the correct keys for " + entityType + ".";
                        this.JobLogger.Error(message);
                    }
                }
                else if (entityType.EqualsIgnoreCase("WishListProduct"))
                {
                    if (!spreadsheetColumns.Contains("List.Name", StringComparer.OrdinalIgnoreCase) || !spreadsheetColumns.Contains("Unit Of Measure", StringComparer.OrdinalIgnoreCase) || !spreadsheetColumns.Contains("Product", StringComparer.OrdinalIgnoreCase))
                    {
                        hasError = true;

                        string message = "Spreadsheet does not contain the correct keys for " + entityType + ".";
                        this.JobLogger.Error(message);
                    }
                }
                else if (entityName.EqualsIgnoreCase("WishListCustomer"))
                {
                    if (!spreadsheetColumns.Contains("List.Name", StringComparer.OrdinalIgnoreCase) || !spreadsheetColumns.Contains("Customer", StringComparer.OrdinalIgnoreCase))
                    {
                        hasError = true;
                        string message = "Spreadsheet does not contain the correct keys for " + entityType + ".";
                        this.JobLogger.Error(message);
                    }
                }
                else if (entityType.EqualsIgnoreCase("SearchSynonym") || entityType.EqualsIgnoreCase("GlobalSynonym") || entityType.EqualsIgnoreCase("SearchStopword"))
                {
                    List<string> naturalKeys = this.EntityDefinitionHelper.GetNaturalKeyLabelsFromColumnList(entityType, spreadsheetColumns).ToList();
                    // Single throws unless exactly one natural key equals "Language" exactly
                    // (case-sensitive). Such an exception is not caught here and escapes the
                    // validation.
                    string originalLanguage = naturalKeys.Single(o => o == "Language");
                    naturalKeys.Remove(originalLanguage);

                    foreach (var naturalKey in naturalKeys.Where(naturalKey => !spreadsheetColumns.Contains(naturalKey, StringComparer.OrdinalIgnoreCase)))
                    {
                        hasError = true;
                        string message = "Spreadsheet does not contain the correct keys for " + entityType + "." + naturalKey + ".";
                        this.JobLogger.Error(message);
                    }
                }
                else
                {
                    // The fallback rule: every natural-key label the helper derives for the type
                    // must appear among the columns, compared without case.
                    foreach (var naturalKey in this.EntityDefinitionHelper.GetNaturalKeyLabelsFromColumnList(entityType, spreadsheetColumns).Where(naturalKey => !spreadsheetColumns.Contains(naturalKey, StringComparer.OrdinalIgnoreCase)))
                    {
                        hasError = true;
                        string message = "Spreadsheet does not contain the correct keys for " + entityType + "." + naturalKey + ".";
                        this.JobLogger.Error(message);
                    }
                }
            }

            return !hasError;
        }

        /// <summary>
        /// Moves the file, records the new path and a note, marks the job active and saves. Execute
        /// calls this before reading any columns.
        /// </summary>
        protected virtual void UpdateIntegrationJob(string entityName)
        {
            string newFilePath = this.RenameImportSpreadsheet(this.IntegrationJob);

            string entityNamePluralized = this.GetEntityNamePluralizedLabel(entityName);

            this.IntegrationJob.Notes = "Importing " + entityNamePluralized;
            this.IntegrationJob.DatasetFileLocation = newFilePath;
            this.IntegrationJob.IsActive = true;
            this.UnitOfWork.Save();
        }

        protected virtual void UpdateRecordImportedCount(int recordsModified, int recordsAdded, int recordsInError)
        {
            // Called every 100 rows and again at the end, so these three log lines repeat across
            // the job log.
            this.JobLogger.Info($"{recordsAdded} records added.");
            this.IntegrationJob.RecordsAdded = recordsAdded;
            this.JobLogger.Info($"{recordsModified} records modified.");
            this.IntegrationJob.RecordsModified = recordsModified;
            this.JobLogger.Info($"{recordsInError} records were skipped due to errors.");
            this.IntegrationJob.ErrorCount = recordsInError;
            this.UnitOfWork.Save();
        }

        protected virtual void AddAuditRecord(string entityName)
        {
            string entityNamePluralized = this.GetEntityNamePluralizedLabel(entityName);
            AuditLogProvider.Current.Log(this.IntegrationJob.CreatedBy, "Import", $"Importing {this.IntegrationJob.RecordCount} {entityNamePluralized} - Job #{this.IntegrationJob.JobNumber}", "");
            this.UnitOfWork.Save();
        }

        protected virtual void CompleteIntegrationJob()
        {
            // Only saves the unit of work. Pending job changes, such as the active flag set in
            // Execute's finally block, are persisted here or by the save before it.
            this.UnitOfWork.Save();
        }

        protected virtual void UpdateIntegrationJobWithRecordCount(int recordCount)
        {
            this.IntegrationJob.RecordCount = recordCount;
            this.UnitOfWork.Save();
        }

        protected virtual string GetEntityNameLabel(string entityName)
        {
            List<string> entityHierarchyNames = entityName.Split('.').Select(o => o.Trim()).ToList();
            // For a dotted name the label is the property's label on the parent; otherwise it is
            // the entity's own label.
            return entityHierarchyNames.Count != 1 ? this.EntityDefinitionHelper.GetPropertyLabel(entityHierarchyNames[0], entityHierarchyNames[1]) : this.EntityDefinitionHelper.GetEntityLabel(entityHierarchyNames[0]);
        }

        protected virtual string GetEntityNamePluralizedLabel(string entityName)
        {
            List<string> entityHierarchyNames = entityName.Split('.').Select(o => o.Trim()).ToList();
            // Only single-level names get a plural label; dotted names reuse the property label
            // unchanged.
            return entityHierarchyNames.Count != 1 ? this.EntityDefinitionHelper.GetPropertyLabel(entityHierarchyNames[0], entityHierarchyNames[1]) : this.EntityDefinitionHelper.GetEntityPluralizedLabel(entityHierarchyNames[0]);
        }

        public virtual string RenameImportSpreadsheet(IntegrationJob integrationJob)
        {
            string currentUri = integrationJob.DatasetFileLocation;
            // The path uses the raw export object, not the mapped name. For example, object
            // "Product", job 12 and a ".xlsx" source give
            // "DataSet\ImportExport\Import_Product_12_<guid>.xlsx"; the GUID keeps repeated runs
            // from colliding.
            string newFilePath = "DataSet\\ImportExport\\Import_" + integrationJob.ExportObject + "_" + integrationJob.JobNumber.ToString() + "_" + Guid.NewGuid().ToString() + System.IO.Path.GetExtension(currentUri);

            this.MoveFile(currentUri, newFilePath);

            return newFilePath;
        }

        public virtual void MoveFile(string location, string newLocation)
        {
            // The copy overwrites any existing target and runs before the delete. If the copy
            // throws, the source file is left in place.
            this.SystemStorageProvider.CopyFile(location, newLocation, true);
            this.SystemStorageProvider.DeleteFile(location);
        }
    }
}
