/*
 * Applies a job step's delete action (delete, update or ignore) to database records. Execute
 * checks the step and the job, then flags records by paging through the matching query in parallel
 * and inserting their Ids into a record tracking table. It reads the flagged keys back from the
 * passed processed-record service and compares their share of the database count with a percentage
 * limit. Only then does it apply the action in batches with periodic saves. The same query
 * builders serve counting, paging and flagging, so the count and the flagged rows come from one
 * definition of the matching records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Jalnotec.Common.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.Integration.Enums;
using Jalnotec.Integration.WebService;
using Jalnotec.Public.Integration.Helpers.Internal;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    public class DeleteProcessor : Interfaces.IDeleteProcessor, IDependency
    {
        /// <summary>
        /// Serves two roles: the number of rows each parallel flagging page covers in
        /// GetPagingDictionary, and the interval, in processed keys, at which
        /// DeleteObjectsInDatabase saves and clears the unit of work.
        /// </summary>
        protected const int ProcessingPageSize = 2500;
        /// <summary>
        /// Percentage limit Execute falls back to when the job definition's MaxDeactivationPercent
        /// is 0; a configured value such as 35 replaces it.
        /// </summary>
        protected const int DefaultDeleteThreshold = 20;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        protected readonly Jalnotec.Integration.WebService.SystemSettings.IntegrationGeneralSettings IntegrationGeneralSettings;

        public DeleteProcessor(IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionProvider entityDefinitionProvider, Jalnotec.Integration.WebService.SystemSettings.IntegrationGeneralSettings integrationGeneralSettings)
        {
            UnitOfWorkFactory = unitOfWorkFactory;
            EntityDefinitionProvider = entityDefinitionProvider;
            IntegrationGeneralSettings = integrationGeneralSettings;
        }

        /// <summary>
        /// Passes null for additional parameters, so the first-time delta flag can't be set through
        /// this overload and delta jobs skip the flagging stage.
        /// </summary>
        public virtual void Execute(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, Interfaces.IProcessedRecordService processedRecordService, Type modelType, DataTable table, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            Execute(integrationJob, jobDefinitionStep, processedRecordService, modelType, table, jobLogger, null);
        }

        public virtual void Execute(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, Interfaces.IProcessedRecordService processedRecordService, Type modelType, DataTable table, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger, IDictionary<string, string> additionalParameters)
        {
            // Update writes to this field and DeleteFromWebsiteForAddedRecords matches records by
            // it, so a blank field fails the step before any database work.
            if (jobDefinitionStep.DeleteActionFieldToSet.IsBlank())
            {
                if (jobDefinitionStep.DeleteAction == Jalnotec.Integration.Enums.DeleteAction.Update.ToString() || jobDefinitionStep.DeleteAction == Jalnotec.Integration.Enums.DeleteAction.DeleteFromWebsiteForAddedRecords.ToString())
                {
                    throw new InvalidOperationException("The DeleteAction is " + jobDefinitionStep.DeleteAction + ", but the Field To Set is blank.  Please review job step definition.");
                }
            }

            // For Update the field must also exist on the entity definition (case-insensitive
            // match); the query builder later looks the same property up with First and relies on
            // this check having passed.
            if (jobDefinitionStep.DeleteAction == Jalnotec.Integration.Enums.DeleteAction.Update.ToString() && EntityDefinitionProvider.GetByName(modelType.GetObjectType()).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(jobDefinitionStep.DeleteActionFieldToSet)) == null)
            {
                throw new InvalidOperationException("The FieldToSet " + jobDefinitionStep.DeleteActionFieldToSet + " was not found in target object.  Please review job step definition.");
            }

            // IsFullRefreshSupported has already logged why the step stops here.
            if (!IsFullRefreshSupported(integrationJob, jobDefinitionStep, jobLogger))
            {
                return;
            }

            // Used for the count and for applying the action; the flagging stage opens its own
            // unit of work per page.
            IUnitOfWork unitOfWork = UnitOfWorkFactory.GetUnitOfWork();

            // Flagging runs for jobs without a delta data set, or for a delta job only when
            // additionalParameters holds firstTimeDeltaSetJobRun with the exact text "true";
            // otherwise the step goes straight to reading keys from the passed service.
            if (!integrationJob.JobDefinition.UseDeltaDataSet || (additionalParameters != null && additionalParameters.TryGetValue("firstTimeDeltaSetJobRun", out var deltaFirstTimeValue) && deltaFirstTimeValue == "true"))
            {
                try
                {
                    jobLogger.Info("Gathering records for delete action to process.", jobDefinitionStep);
                    UpdateDeletionTableWithObjectToDelete(unitOfWork, integrationJob, jobDefinitionStep, modelType, table, jobLogger);
                }
                catch (DataException ex)
                {
                    jobLogger.Warning(ex.Message, jobDefinitionStep);
                    return;
                }
            }

            var recordsToDelete = processedRecordService.GetRecordsForDeletionProcess();
            jobLogger.Debug($"Deleted record count: {recordsToDelete.Count}.", jobDefinitionStep);

            // Counted through the service-aware query, which for DeleteFromWebsiteForAddedRecords
            // narrows the base to records sharing a field value with added records.
            var databaseRecordCount = this.GetDatabaseRecordCount(unitOfWork, modelType, jobDefinitionStep, processedRecordService);
            jobLogger.Debug($"Database record count: {databaseRecordCount}.", jobDefinitionStep);

            // Example: 300 keys against 1,000 database rows gives 30, above the default limit of
            // 20, so the action is skipped. With a count of 0 the floating division yields
            // infinity for any keys (skipped) and NaN for none; NaN > limit is false, so an empty
            // list passes on.
            var percentageToDelete = (double)recordsToDelete.Count / databaseRecordCount * 100;
            jobLogger.Debug("Deletion percentage: " + percentageToDelete.ToString("0.##") + "%.", jobDefinitionStep);

            var maxDeletionPercentage = integrationJob.JobDefinition.MaxDeactivationPercent == 0 ? DefaultDeleteThreshold : integrationJob.JobDefinition.MaxDeactivationPercent;
            jobLogger.Debug($"Max deletion percentage allowed: {maxDeletionPercentage}%.", jobDefinitionStep);
            // The test is strictly greater, so exactly 20% still proceeds under the default limit.
            if (percentageToDelete > maxDeletionPercentage)
            {
                var message = $"DeleteAction skipped.  {percentageToDelete.ToString("0.##")}% ({recordsToDelete.Count}) of the records would be processed for the DeleteAction which exceeds the limit of {maxDeletionPercentage}%.";
                jobLogger.Warning(message, jobDefinitionStep);
                return;
            }

            jobLogger.Info("Finished full refresh, start processing records not returned in DataSet.", jobDefinitionStep);

            this.DeleteObjectsInDatabase(unitOfWork, integrationJob, jobDefinitionStep, recordsToDelete, modelType, jobLogger);

            jobLogger.Info($"DeleteAction finished for {recordsToDelete.Count} records not returned in DataSet.", jobDefinitionStep);
        }

        /// <summary>
        /// Deletes Entities from the database.
        /// </summary>
        /// <param name="recordsToDelete">The unique IDs of the Enitities to delete.</param>
        protected virtual void DeleteObjectsInDatabase(IUnitOfWork unitOfWork, IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, IEnumerable<Guid> recordsToDelete, Type modelType, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            // One repository for the model type serves every key in the loop.
            var repository = unitOfWork.GetRepository(modelType);

            // Change tracking is switched off for the bulk pass; the finally block restores the
            // original configuration even when parsing or a save throws.
            var originalConfiguration = unitOfWork.DataProvider.GetConfiguration();
            unitOfWork.DataProvider.SetConfiguration(new Jalnotec.Data.DataProviderConfiguration(originalConfiguration) { ChangeTrackingEnabled = false });

            try
            {
                // Enum.Parse is case-sensitive and throws for text that isn't a DeleteAction name.
                var deleteAction = (Jalnotec.Integration.Enums.DeleteAction)Enum.Parse(typeof(Jalnotec.Integration.Enums.DeleteAction), jobDefinitionStep.DeleteAction);

                var totalRecordCounter = 0;
                foreach (var objectKey in recordsToDelete)
                {
                    switch (deleteAction)
                    {
                        // Both delete modes remove the record; they differ only in the query the
                        // flagging stage used to pick keys.
                        case Jalnotec.Integration.Enums.DeleteAction.DeleteRecord:
                        case Jalnotec.Integration.Enums.DeleteAction.DeleteFromWebsiteForAddedRecords:
                            DeleteRecord(repository, objectKey);
                            break;
                        case Jalnotec.Integration.Enums.DeleteAction.Update:
                            UpdateRecord(jobDefinitionStep, repository, modelType, objectKey);

                            break;
                        // IsFullRefreshSupported stops Ignore before this point, but a key
                        // reaching here is still counted.
                        case Jalnotec.Integration.Enums.DeleteAction.Ignore:
                            break;
                    }

                    // The counter rises for every key whatever the action, so RecordsDeleted also
                    // counts updated records.
                    totalRecordCounter++;

                    // With change tracking off, DetectChanges must run before Save so pending
                    // deletes and updates are seen; Clear(true) then empties the context for the
                    // next batch. For 10,000 keys this saves at 2,500, 5,000, 7,500 and 10,000.
                    if (totalRecordCounter % ProcessingPageSize == 0)
                    {
                        try
                        {
                            unitOfWork.DataProvider.DetectChanges();
                            unitOfWork.Save();
                            unitOfWork.Clear(true);
                        }
                        catch (Exception saveEx)
                        {
                            // A failed batch save is logged and the loop goes on with the next
                            // keys; only the final save below lets an exception escape.
                            jobLogger.Error("An exception occured while trying to save the unit of work.  " + ExceptionMessageHelper.GetFullErrorMessage(saveEx), jobDefinitionStep);
                        }

                        jobLogger.Debug($"Finished processing DeleteAction for {totalRecordCounter} records.", jobDefinitionStep);
                    }
                }

                integrationJob.RecordsDeleted = totalRecordCounter;

                // Saves the remainder, such as the last 1,000 of 6,000 keys; a failure here
                // propagates to the caller.
                unitOfWork.DataProvider.DetectChanges();
                unitOfWork.Save();
                unitOfWork.Clear(true);
            }
            finally
            {
                unitOfWork.DataProvider.SetConfiguration(originalConfiguration);
            }
        }

        /// <summary>
        /// Flags records by paging through the database query in parallel and inserting page Ids
        /// into the tracking table; the incoming table is used only to enforce unique key columns.
        /// </summary>
        protected virtual void UpdateDeletionTableWithObjectToDelete(IUnitOfWork unitOfWork, IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, Type modelType, DataTable table, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            SetPrimaryKeysOnTableIfNone(jobDefinitionStep, table, jobLogger);

            // These names become the ordering of every page, so each page's Skip and Take apply to
            // the same sort.
            var datasetKeys = GetDatasetKeys(jobDefinitionStep, modelType);

            var deleteAction = jobDefinitionStep.DeleteAction;

            int totalRecords;
            // In added-records mode the count needs the narrowed query, which takes a
            // processed-record service, so a temporary one is created and disposed just for
            // counting.
            if (deleteAction == Jalnotec.Integration.Enums.DeleteAction.DeleteFromWebsiteForAddedRecords.ToString())
            {
                using (var processedRecordService = CreateProcessedRecordService(integrationJob, jobDefinitionStep))
                {
                    totalRecords = GetDatabaseRecordCount(unitOfWork, modelType, jobDefinitionStep, processedRecordService);
                }
            }
            else
            {
                totalRecords = GetDatabaseRecordCount(unitOfWork, modelType, jobDefinitionStep);
            }

            // Example: 6,000 rows give pages at offsets 0, 2,500 and 5,000, the last holding 1,000
            // rows.
            var pagingDictionary = GetPagingDictionary(totalRecords);

            // Caps how many pages are flagged at the same time.
            var numberOfThreads = IntegrationGeneralSettings.RefreshNumberOfThreads;

            Parallel.ForEach(pagingDictionary, new ParallelOptions { MaxDegreeOfParallelism = numberOfThreads }, (page, loopState) =>
            {
                // Each page body creates its own unit of work and processed-record service;
                // nothing from the outer unit of work is used inside the loop.
                var threadUnitOfWork = UnitOfWorkFactory.GetUnitOfWork();

                using (var processedRecordService = CreateProcessedRecordService(integrationJob, jobDefinitionStep))
                {
                    try
                    {
                        var query = this.GetQueryForDatabaseRecords(threadUnitOfWork, modelType, jobDefinitionStep, processedRecordService);
                        FlagDatabaseRecordsForDeletionIfNotInDataset(processedRecordService, modelType, datasetKeys, page, query, jobLogger);
                    }
                    catch (DataException ex)
                    {
                        jobLogger.Error(ex.Message, jobDefinitionStep);
                    }
                }

                // Reports offset plus page size, e.g. 5,000 to 6,000 for the final 1,000-row page.
                var lastResult = page.Key + page.Value;
                jobLogger.Debug($"Flagging rows {page.Key} to {lastResult} of {totalRecords} total rows to be {deleteAction}.", jobDefinitionStep);

                // Runs for every page, including one whose failure was just logged.
                threadUnitOfWork.Save();
            });
        }

        protected virtual Interfaces.IProcessedRecordService CreateProcessedRecordService(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep)
        {
            // Each call returns a new service keyed by job number, step sequence and job
            // definition name; callers own and dispose it.
            return new ProcessedRecordService(integrationJob.JobNumber, jobDefinitionStep.Sequence, integrationJob.JobDefinition.Name);
        }

        protected virtual IEnumerable<string> GetDatasetKeys(JobDefinitionStep jobDefinitionStep, Type modelType)
        {
            // Target properties of the field maps marked as ERP keys.
            var listKeyColumns = jobDefinitionStep.JobDefinitionStepFieldMaps
                .Where(m => m.IsErpKey)
                .Select(m => m.ToProperty)
                .ToList();
            var keyColumns = new List<string>();
            // Category ignores the field maps and always orders by Name.
            if (modelType == typeof(Category))
            {
                keyColumns = new List<string> { "Name" };
            }
            else
            {
                foreach (var keyColumn in listKeyColumns)
                {
                    // Looked up case-insensitively on public instance properties.
                    var type = modelType.GetProperty(keyColumn, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);

                    // A property that isn't a simple type is ordered by its Id-suffixed
                    // counterpart, e.g. Customer becomes CustomerId.
                    if (!Jalnotec.Common.Helpers.ObjectHelper.IsSimpleProperty(type))
                    {
                        keyColumns.Add(keyColumn + "Id");
                    }
                    else
                    {
                        keyColumns.Add(keyColumn);
                    }
                }
            }

            return keyColumns;
        }

        /// <summary>
        /// Inserts each Id on the page that isn't already in the tracking table, so a key already
        /// present is not inserted a second time.
        /// </summary>
        protected virtual void FlagDatabaseRecordsForDeletionIfNotInDataset(Interfaces.IProcessedRecordService processedRecordService, Type modelType, IEnumerable<string> orderByFields, KeyValuePair<int, int> page, IQueryable<IBusinessObject> query, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            try
            {
                var currentPage = this.GetDatabaseKeysForCurrentPage(modelType, query, orderByFields, page);
                foreach (var databaseKey in currentPage.Where(databaseKey => !processedRecordService.DoesKeyExistInRecordTrackingTable(databaseKey)))
                {
                    processedRecordService.InsertIntoRecordTrackingTable(databaseKey, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure becomes a DataException carrying the row range, e.g. "rows 5000 to
                // 6000" for page {5000, 1000}, which the parallel caller catches and logs.
                throw new DataException($"Flagging DeleteAction for rows {page.Key} to {page.Key + page.Value} threw exception {ExceptionMessageHelper.GetFullErrorMessage(ex)}.");
            }
        }

        protected virtual IList<Guid> GetDatabaseKeysForCurrentPage(Type modelType, IQueryable<IBusinessObject> query, IEnumerable<string> orderByFields, KeyValuePair<int, int> page)
        {
            // With no ERP keys, which only the added-records mode allows, pages are ordered by Id.
            if (!orderByFields.Any())
            {
                orderByFields = new List<string> { "Id" };
            }
            // Dynamic LINQ reads a comma list such as "ErpNumber,Warehouse" as a multi-field
            // ordering.
            var orderByFieldsConcat = string.Join(",", orderByFields);
            query = query.OrderBy(orderByFieldsConcat);

            // Not sure why but we get different result sets between SQL versions
            // when skipping a QueryableOf of Product and not skipping on another.
            // Added ErpNumber to the OrderBy so it's consistent.
            if (modelType == typeof(Product))
            {
                query = ((IQueryable<Product>)query).OrderBy(p => p.ErpNumber);
            }

            // page.Key is the row offset and page.Value the row count; only Ids are projected and
            // fetched.
            query = query.Skip(page.Key);
            query = query.Take(page.Value);
            var currentPage = query.Select(o => o.Id).ToList();
            return currentPage;
        }

        protected virtual Dictionary<int, int> GetPagingDictionary(int totalCount)
        {
            // Maps each page's starting row offset to its row count.
            var pagingDictionary = new Dictionary<int, int>();

            // Having more items in the dictionary than the number of threads can result in a deadlock between reading and insert/updating the record tracking table
            // This is due to the Select Count(Id) having to wait until all shared locks are done by other processes before the count can be done.
            if (totalCount <= ProcessingPageSize)
            {
                // Example: 1,800 rows give one page {0, 1800}; 0 rows give {0, 0}.
                pagingDictionary.Add(0, totalCount);
            }
            else
            {
                // Adds full pages while the offset is below the total, e.g. 6,000 rows add 0,
                // 2,500 and 5,000.
                for (var i = 0; i * ProcessingPageSize < totalCount; i++)
                {
                    pagingDictionary.Add(i * ProcessingPageSize, ProcessingPageSize);
                }

                // For 6,000 rows, 6,000 % 7,500 is 6,000, so the page at 5,000 is cut to 6,000 %
                // 2,500 = 1,000; 5,000 rows give 5,000 % 5,000 = 0 and two full pages stay as they
                // are.
                if (totalCount % (pagingDictionary.Count * ProcessingPageSize) > 0)
                {
                    var key = (pagingDictionary.Count - 1) * ProcessingPageSize;
                    var value = totalCount % ProcessingPageSize;

                    pagingDictionary[key] = value;
                }
            }

            return pagingDictionary;
        }

        protected virtual IQueryable<IBusinessObject> GetQueryForDatabaseRecords(IUnitOfWork unitOfWork, Type modelType, JobDefinitionStep jobDefinitionStep)
        {
            var repository = unitOfWork.GetRepository(modelType);

            // For Update, records already holding the target value are left out, e.g. field
            // IsActive with value "false" yields "IsActive != @0" with @0 = false.
            if (jobDefinitionStep.DeleteAction == Jalnotec.Integration.Enums.DeleteAction.Update.ToString())
            {
                var fieldName = jobDefinitionStep.DeleteActionFieldToSet;
                var fieldValue = jobDefinitionStep.DeleteActionValueToSet;
                var propertyDefinition = EntityDefinitionProvider.GetByName(modelType.GetObjectType()).Properties.First(o => o.Name.EqualsIgnoreCase(jobDefinitionStep.DeleteActionFieldToSet));
                var propertyType = propertyDefinition.PropertyType;
                var whereClause = "{0} != @0";
                // For date fields the configured value is replaced with the current time as
                // invariant text, which ConvertToParameterValue parses back, selecting records
                // with no date or a date at or after now.
                if (propertyType.IsAssignableFrom(typeof(DateTime)) || propertyType.IsAssignableFrom(typeof(DateTime?)))
                {
                    whereClause = "{0} == null || {0} >= @0";
                    fieldValue = DateTimeProvider.Current.Now.ToString(CultureInfo.InvariantCulture);
                }

                if (propertyType.IsAssignableFrom(typeof(DateTimeOffset)) || propertyType.IsAssignableFrom(typeof(DateTimeOffset?)))
                {
                    whereClause = "{0} == null || {0} >= @0";
                    fieldValue = DateTimeProvider.Current.Now.ToString(CultureInfo.InvariantCulture);
                }

                // The custom-property clauses below replace whatever the date checks above chose.
                if (propertyDefinition.IsCustomProperty)
                {
                    // For a custom property, the record is selected when the property row is
                    // missing or its value differs. The value is matched as text.
                    whereClause = "!CustomProperties.Any(Name == \"{0}\") || CustomProperties.Any(Name == \"{0}\" && Value != @0)";
                    if (propertyType.IsAssignableFrom(typeof(DateTime)) || propertyType.IsAssignableFrom(typeof(DateTime?)))
                    {
                        whereClause = "!CustomProperties.Any(Name == \"{0}\") || CustomProperties.Any(Name == \"{0}\" && (Value == \"\" || Value >= \"@0\"))";
                        fieldValue = DateTimeProvider.Current.Now.ToString(CultureInfo.InvariantCulture);
                    }

                    if (propertyType.IsAssignableFrom(typeof(DateTimeOffset)) || propertyType.IsAssignableFrom(typeof(DateTimeOffset?)))
                    {
                        whereClause = "!CustomProperties.Any(Name == \"{0}\") || CustomProperties.Any(Name == \"{0}\" && (Value == \"\" || Value >= \"@0\"))";
                        fieldValue = DateTimeProvider.Current.Now.ToString(CultureInfo.InvariantCulture);
                    }
                }

                // {0} is filled with the field name while the value stays a bound parameter.
                whereClause = string.Format(whereClause, fieldName);

                // Custom values are compared as text, so they skip conversion; built-in fields are
                // converted to the property's type, which throws for text that doesn't parse.
                var fieldValueAsObject = propertyDefinition.IsCustomProperty ? (object)fieldValue : ConvertToParameterValue(modelType, fieldName, fieldValue);

                // Products are limited to ErpManaged rows here and in the non-Update case below.
                if (modelType == typeof(Product))
                {
                    return ((IRepository<Product>)repository).GetTable().Where(p => p.ErpManaged).Where(whereClause, fieldValueAsObject);
                }

                return repository.GetTableAsBusinessObjects().Where(whereClause, fieldValueAsObject);
            }

            if (modelType == typeof(Product))
            {
                // A product repository that isn't IRepository<Product> falls through to the whole
                // table.
                if (repository is IRepository<Product> productRepository)
                {
                    return productRepository.GetTable().Where(p => p.ErpManaged);
                }
            }

            return repository.GetTableAsBusinessObjects();
        }

        /// <summary>
        /// For DeleteFromWebsiteForAddedRecords, narrows the table by the target field's values on
        /// the records the service reports as added; every other action uses the three-argument
        /// query.
        /// </summary>
        protected virtual IQueryable<IBusinessObject> GetQueryForDatabaseRecords(IUnitOfWork unitOfWork, Type modelType, JobDefinitionStep jobDefinitionStep, Interfaces.IProcessedRecordService processedRecordService)
        {
            if (jobDefinitionStep.DeleteAction != Jalnotec.Integration.Enums.DeleteAction.DeleteFromWebsiteForAddedRecords.ToString())
            {
                return GetQueryForDatabaseRecords(unitOfWork, modelType, jobDefinitionStep);
            }

            var repository = unitOfWork.GetRepository(modelType);
            var addedRecordIds = processedRecordService.GetAddedRecordsForDeletionProcess();

            var propertyDefinition = EntityDefinitionProvider.GetByName(modelType.GetObjectType()).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(jobDefinitionStep.DeleteActionFieldToSet));
            if (propertyDefinition == null)
            {
                throw new InvalidOperationException("The DeleteAction is Update, but " + jobDefinitionStep.DeleteActionFieldToSet + " doesn't exist on " + modelType.GetObjectType() + " type.  Please review job step definition.");
            }

            var propertyType = propertyDefinition.PropertyType;
            // Upper-cases only the first letter, e.g. "customer" becomes "Customer", to match the
            // property through the case-sensitive GetProperty below.
            var propertyName = jobDefinitionStep.DeleteActionFieldToSet.First().ToString().ToUpper() + jobDefinitionStep.DeleteActionFieldToSet.Substring(1);
            // Entity-typed fields are matched by their Id, e.g. Customer becomes CustomerId with
            // Guid values.
            if (typeof(EntityBase).IsAssignableFrom(propertyType))
            {
                propertyName += "Id";
                propertyType = typeof(Guid);
            }

            var property = modelType.GetProperty(propertyName);
            if (property == null)
            {
                throw new InvalidOperationException("The DeleteAction is Update, but " + propertyName + " doesn't exist on " + modelType.GetObjectType() + " type.  Please review job step definition.");
            }

            // Distinct values: two added records with CustomerId A and one with B give [A, B].
            var propertyValues = GetAddedRecords(jobDefinitionStep, repository, addedRecordIds)
                .Select(o => property.GetValue(o))
                .Distinct()
                .ToList();

            // modelType is known only at run time, so WhereContainsList is made generic over it
            // and called by reflection with the table, property name, property type and value
            // list.
            return typeof(Jalnotec.Data.Extensions.QueryableExtensions)
                .GetMethod("WhereContainsList")
                .MakeGenericMethod(modelType, typeof(object))
                .Invoke(null, new object[] { repository.GetTableAsBusinessObjects(), modelType, propertyName, propertyType, propertyValues }) as IQueryable<IBusinessObject>;
        }

        /// <summary>
        /// Loads the added records in batches; e.g. 2,500 Ids at a batch size of 1,000 run queries
        /// of 1,000 and 1,000, then 500 after the loop.
        /// </summary>
        private List<IBusinessObject> GetAddedRecords(JobDefinitionStep jobDefinitionStep, IRepository repository, List<Guid> addedRecordIds)
        {
            var addedRecords = new List<IBusinessObject>();
            var recordCounter = 0;
            // The job definition's RefreshBatchSize wins when above 0; otherwise the general
            // processing batch size applies.
            var batchSize = jobDefinitionStep.JobDefinition.RefreshBatchSize > 0 ? jobDefinitionStep.JobDefinition.RefreshBatchSize : IntegrationGeneralSettings.ProcessingBatchSize;
            var batchIds = new List<Guid>();
            foreach (var addedRecordId in addedRecordIds)
            {
                batchIds.Add(addedRecordId);
                recordCounter++;
                if (recordCounter % batchSize == 0)
                {
                    addedRecords.AddRange(repository.GetTableAsBusinessObjects().WhereContains(o => o.Id, batchIds).ToList());
                    batchIds.Clear();
                }
            }

            if (batchIds.Count > 0)
            {
                addedRecords.AddRange(repository.GetTableAsBusinessObjects().WhereContains(o => o.Id, batchIds).ToList());
            }

            return addedRecords;
        }

        protected virtual int GetDatabaseRecordCount(IUnitOfWork unitOfWork, Type modelType, JobDefinitionStep jobDefinitionStep)
        {
            // Counts the query the Update and delete modes act on.
            return this.GetQueryForDatabaseRecords(unitOfWork, modelType, jobDefinitionStep).Count();
        }

        protected virtual int GetDatabaseRecordCount(IUnitOfWork unitOfWork, Type modelType, JobDefinitionStep jobDefinitionStep, Interfaces.IProcessedRecordService processedRecordService)
        {
            // Same count, routed through the added-records query when that mode is set.
            return this.GetQueryForDatabaseRecords(unitOfWork, modelType, jobDefinitionStep, processedRecordService).Count();
        }

        /// <summary>
        /// Turns configured text into the entity property's type for use as a query parameter;
        /// unmatched types return the text unchanged.
        /// </summary>
        protected virtual object ConvertToParameterValue(Type modelType, string fieldName, string value)
        {
            var fieldType = EntityDefinitionProvider.GetByName(modelType.GetObjectType()).Properties.First(o => o.Name.EqualsIgnoreCase(fieldName)).PropertyType;
            if (fieldType.IsAssignableFrom(typeof(bool)) || fieldType.IsAssignableFrom(typeof(bool?)))
            {
                // The helper's true and false spellings are tried first; Convert.ToBoolean then
                // accepts only "True" or "False" in any case and throws otherwise.
                if (Jalnotec.Public.Integration.Helpers.Internal.FieldMapHelper.IsTrueValue(value))
                {
                    return true;
                }

                if (Jalnotec.Public.Integration.Helpers.Internal.FieldMapHelper.IsFalseValue(value))
                {
                    return false;
                }

                return Convert.ToBoolean(value);
            }

            if (fieldType.IsAssignableFrom(typeof(Guid)) || fieldType.IsAssignableFrom(typeof(Guid?)))
            {
                return new Guid(value);
            }

            if (fieldType.IsAssignableFrom(typeof(DateTime)) || fieldType.IsAssignableFrom(typeof(DateTime?)))
            {
                // DateTime, DateTimeOffset and decimal parse with the invariant culture, while
                // int.Parse below uses the current culture.
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            }

            if (fieldType.IsAssignableFrom(typeof(DateTimeOffset)) || fieldType.IsAssignableFrom(typeof(DateTimeOffset?)))
            {
                return DateTimeOffset.Parse(value, CultureInfo.InvariantCulture);
            }

            if (fieldType.IsAssignableFrom(typeof(decimal)) || fieldType.IsAssignableFrom(typeof(decimal?)))
            {
                return decimal.Parse(value, CultureInfo.InvariantCulture);
            }

            if (fieldType.IsAssignableFrom(typeof(int)) || fieldType.IsAssignableFrom(typeof(int?)))
            {
                return int.Parse(value);
            }

            return value;
        }

        protected virtual void SetPrimaryKeysOnTableIfNone(JobDefinitionStep jobDefinitionStep, DataTable table)
        {
            this.SetPrimaryKeysOnTableIfNone(jobDefinitionStep, table, null);
        }

        protected virtual void SetPrimaryKeysOnTableIfNone(JobDefinitionStep jobDefinitionStep, DataTable table, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            // A table that already has a primary key is left as it is.
            if (table.PrimaryKey.Any())
            {
                return;
            }

            // Only Field and Lookup ERP-key maps count; a FromProperty such as
            // "ErpNumber,Warehouse" yields two column names, with blank entries dropped.
            var keyColumns = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(o => o.IsErpKey && (string.Equals(o.FieldType, "Field", System.StringComparison.InvariantCultureIgnoreCase) || string.Equals(o.FieldType, "Lookup", System.StringComparison.InvariantCultureIgnoreCase))).SelectMany(o => o.FromProperty.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries)).ToList();

            var pks = keyColumns.Select(columnName => table.Columns[columnName]).ToArray();
            try
            {
                table.PrimaryKey = pks;
            }
            catch (Exception ex) when (ex.Message.Contains("These columns don't currently have unique values"))
            {
                // Groups rows by a composite text such as "ErpNumber-A1;Warehouse-1", keeps groups
                // with more than one row and lists each with its count in the DataException.
                var duplicateRecords = table.AsEnumerable().GroupBy(o => string.Join(";", keyColumns.Select(p => $"{p}-{o[p]}"))).Where(gr => gr.Count() > 1).ToList();

                var sb = new StringBuilder();
                sb.AppendLine("These columns(" + string.Join(", ", keyColumns) + ") don't currently have unique values.");
                duplicateRecords.ForEach(o => sb.AppendLine($"{o.Key} - {o.Count()} duplicates."));

                throw new DataException(sb.ToString());
            }
        }

        protected virtual bool IsFullRefreshSupported(IntegrationJob integrationJob, JobDefinitionStep jobDefinitionStep, Jalnotec.Integration.WebService.Interfaces.IJobLogger jobLogger)
        {
            // Checks run in order; the first match logs its reason and returns false.
            if (jobDefinitionStep.DeleteAction.Equals(Jalnotec.Integration.Enums.DeleteAction.Ignore.ToString()))
            {
                jobLogger.Info("DeleteAction skipped.  DeleteAction set to ignore.", jobDefinitionStep);
                return false;
            }

            if (integrationJob.IsPreview)
            {
                jobLogger.Info("DeleteAction skipped.  Preview jobs don't process the DeleteAction.", jobDefinitionStep);
                return false;
            }

            if (jobDefinitionStep.JobDefinitionStepFieldMaps.Any(m => m.FieldType.Equals(Jalnotec.Integration.Enums.IntegrationFieldType.ChildCollection.ToString())))
            {
                jobLogger.Info("DeleteAction for full refresh not currently supported for Child Collections, unable to process DeleteAction.", jobDefinitionStep);
                return false;
            }

            // The added-records mode matches by field value, so it alone may run without an ERP
            // key.
            if (!jobDefinitionStep.JobDefinitionStepFieldMaps.Any(m => m.IsErpKey) && !jobDefinitionStep.DeleteAction.Equals(Jalnotec.Integration.Enums.DeleteAction.DeleteFromWebsiteForAddedRecords.ToString()))
            {
                jobLogger.Warning("No Primary Key columns defined for the DataTable, unable to process DeleteAction", jobDefinitionStep);
                return false;
            }

            return true;
        }

        protected virtual void UpdateRecord(JobDefinitionStep jobDefinitionStep, IRepository repository, Type modelType, Guid objectKey)
        {
            // Loads the record; Save happens later in the batch loop of DeleteObjectsInDatabase.
            var customerDirectedBusinessObject = repository.GetAsBusinessObject(objectKey);

            var propertyDefinition = EntityDefinitionProvider.GetByName(modelType.GetObjectType()).Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(jobDefinitionStep.DeleteActionFieldToSet));
            if (propertyDefinition == null)
            {
                throw new DataException("The FieldToSet " + jobDefinitionStep.DeleteActionFieldToSet + " was not found in target object.  Please review job step definition.");
            }

            // Only exact DateTimeOffset fields take this path: they are stamped with the current
            // time when empty or in the future, so an existing past date is kept. DateTime and
            // every other type get the configured value below.
            if (propertyDefinition.PropertyType == typeof(DateTimeOffset) || propertyDefinition.PropertyType == typeof(DateTimeOffset?))
            {
                DateTimeOffset? discontinuedOn = null;

                if (propertyDefinition.IsCustomProperty)
                {
                    var discontinuedOnString = customerDirectedBusinessObject.GetProperty(jobDefinitionStep.DeleteActionFieldToSet, null);
                    // Custom text that doesn't parse counts as empty and is overwritten.
                    if (discontinuedOnString != null && DateTimeOffset.TryParse(discontinuedOnString, out var parsedDiscontinuedOn))
                    {
                        discontinuedOn = parsedDiscontinuedOn;
                    }
                }
                else
                {
                    // Case-insensitive reflection, and the cast expects a DateTimeOffset or
                    // nullable DateTimeOffset value.
                    discontinuedOn = (DateTimeOffset?)modelType.GetProperty(jobDefinitionStep.DeleteActionFieldToSet, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).GetValue(customerDirectedBusinessObject, null);
                }

                // DateTime.Today converts implicitly to DateTimeOffset with the local offset for
                // this comparison; a stored value of yesterday stays unchanged.
                if (!discontinuedOn.HasValue || discontinuedOn.Value > DateTime.Today)
                {
                    FieldMapHelper.SetPropertyValue(EntityDefinitionProvider, customerDirectedBusinessObject, jobDefinitionStep.DeleteActionFieldToSet, DateTimeProvider.Current.Now, null);
                }
            }
            else
            {
                FieldMapHelper.SetPropertyValue(EntityDefinitionProvider, customerDirectedBusinessObject, jobDefinitionStep.DeleteActionFieldToSet, jobDefinitionStep.DeleteActionValueToSet, null);
            }
        }

        protected virtual void DeleteRecord(IRepository repository, Guid objectKey)
        {
            // Loads by key and marks it deleted; the batch loop's Save commits it.
            var customerDirectedBusinessObject = repository.GetAsBusinessObject(objectKey);
            repository.DeleteAsBusinessObject(customerDirectedBusinessObject);
        }
    }
}
