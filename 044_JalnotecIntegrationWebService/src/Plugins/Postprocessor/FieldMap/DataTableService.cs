/*
 * Imports the rows of a DataTable into entities of one type, driven by the field maps of a job
 * definition step. ProcessDataTable walks rows in pages: ReadAndCachePageOfEntities prefetches
 * existing entities and lookup targets into ProcessingCache, ProcessDataRow finds or creates each
 * entity by natural key and applies its maps, and ProcessPageBreak saves the page and merges
 * pending custom properties by raw SQL. When a page save fails, the count rewinds to the page
 * start and SaveEachRow makes each row save alone with the cache bypassed. Insert and update
 * counts gather per page and are added to the IntegrationJob row when the run ends.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.Entity.Validation;
    using System.Data.SqlClient;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Threading;
    using System.Timers;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Security;
    using Jalnotec.Core.Interfaces.Providers;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;
    using Jalnotec.Integration.WebService.SystemSettings;
    using Jalnotec.Public.Integration.Helpers.Internal;

    /// <summary>
    /// Every cache, counter and flag below is instance state that persists between calls, so one
    /// instance carries the state of one ProcessDataTable run; the unit of work and the
    /// repositories built from it are fixed at construction and shared by every method.
    /// </summary>
    public class DataTableService : IDataTableService, ITransientLifetime, IDependency
    {
        /// <summary>
        /// Static, so it is shared by every instance; the statistics UPDATE from concurrent runs
        /// therefore executes one at a time even though each run has its own counters.
        /// </summary>
        private static readonly object StatisticsLock = new object();

        protected readonly IAuthenticationService AuthenticationService;
        protected readonly IContentFieldTypeMapper ContentFieldTypeMapper;
        protected readonly IEntityDefinitionProvider EntityDefinitionProvider;
        protected readonly IJobLoggerFactory JobLoggerFactory;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;
        protected readonly IConnectionStringProvider ConnectionStringProvider;
        protected readonly IDbConnectionFactory DbConnectionFactory;

        /// <summary>
        /// Maps a key from GetProcessingCacheKey to an entity for the current page. Entries may
        /// hold null, and TryGetValue still succeeds for them, so a cached miss also stops a second
        /// database read for the same key. Cleared at the start of every page read; never read or
        /// written while SaveEachRow is true.
        /// </summary>
        protected readonly Dictionary<string, IBusinessObject> ProcessingCache = new Dictionary<string, IBusinessObject>();
        /// <summary>
        /// Pending custom property values collected by SetCustomPropertyValue; written by
        /// UpsertCustomProperties and cleared after every page break and after every row-level
        /// save, successful or not.
        /// </summary>
        protected readonly IList<CustomProperty> CustomProperties = new List<CustomProperty>();
        /// <summary>
        /// Keyed by entity type name joined directly to the target property, e.g. Product and Color
        /// give "ProductColor". Filled by SetupPropertyCaches for every map of the step, so
        /// ProcessFields and ProcessStaticValues can index it without a missing key; the first
        /// value stored for a key is kept.
        /// </summary>
        protected readonly Dictionary<string, bool> IsCustomPropertyCache = new Dictionary<string, bool>();
        /// <summary>
        /// Same keys as IsCustomPropertyCache; holds null when the entity definition has no
        /// property with that name, which makes SetCustomPropertyValue store the value unconverted.
        /// </summary>
        protected readonly Dictionary<string, Type> PropertyTypeCache = new Dictionary<string, Type>();
        /// <summary>
        /// Filled lazily by GetUntypedRepository so each entity type asks the unit of work for its
        /// repository once.
        /// </summary>
        protected readonly Dictionary<Type, IRepository> RepositoryCache = new Dictionary<Type, IRepository>();

        /// <summary>
        /// Created in the constructor and closed at the end of ProcessDataTable; all reads, inserts
        /// and saves in this class go through it apart from the raw SQL connections.
        /// </summary>
        protected IUnitOfWork UnitOfWork;
        protected EntityDefinitionDto EntityDefinitionDto;
        protected IJobLogger JobLogger;
        protected TimeZoneInfo TimeZone;
        /// <summary>
        /// Rows per page; the default of 100 is replaced in ProcessDataTable by the job's batch
        /// size or the general setting, capped at 1000.
        /// </summary>
        protected int ProcessingPageSize = 100;
        protected Guid IntegrationJobId;
        /// <summary>
        /// True after a page save failed: rows then save one at a time in ProcessDataRow,
        /// ProcessingCache is skipped, and the next page break only switches it back off instead of
        /// saving.
        /// </summary>
        protected bool SaveEachRow;

        protected readonly IRepository<ContentManager> ContentManagerRepository;
        protected readonly IRepository<Website> WebsiteRepository;
        protected readonly IRepository<Product> ProductRepository;
        protected readonly IRepository<Category> CategoryRepository;
        protected readonly IRepository<StyleTrait> StyleTraitRepository;
        protected readonly IRepository<StyleClass> StyleClassRepository;
        protected readonly IRepository<SystemList> SystemListRepository;
        protected readonly IRepository<Country> CountryRepository;
        protected readonly IRepository<Shipment> ShipmentRepository;
        protected readonly IRepository<CustomerOrder> CustomerOrderRepository;
        protected readonly IRepository<Brand> BrandRepository;

        /// <summary>
        /// Run totals, written to the IntegrationJob row at the end of the run.
        /// </summary>
        protected int InsertCounter;
        protected int UpdateCounter;
        /// <summary>
        /// Per-page counts that move into the totals only after a save succeeds, and are zeroed
        /// when a save fails so a rolled-back page is not counted.
        /// </summary>
        protected int PageInsertCounter;
        protected int PageUpdateCounter;
        /// <summary>
        /// Counts every row handled across pages, including rows that failed; read by the progress
        /// timer on another thread.
        /// </summary>
        private int totalProcessed;

        /// <summary>
        /// Captured when the instance is constructed; the progress timer subtracts it from the
        /// signal time to report elapsed minutes.
        /// </summary>
        private readonly DateTime startedProcessing = DateTime.Now;

        /// <summary>Initializes a new instance of the <see cref="DataTableService"/> class.</summary>
        /// <param name="unitOfWorkFactory">The unitOfWorkFactory.</param>
        /// <param name="contentFieldTypeMapper">The ContentField type mapper.</param>
        /// <param name="jobLoggerFactory">The job logger factory.</param>
        /// <param name="authenticationService">The authenticationService.</param>
        /// <param name="entityDefinitionProvider">The entityDefinitionProvider.</param>
        /// <param name="integrationGeneralSettings">The integration general settings.</param>
        /// <param name="connectionStringProvider">The connectionStringProvider.</param>
        /// <param name="dbConnectionFactory">The dbConnectionFactory.</param>
        public DataTableService(IUnitOfWorkFactory unitOfWorkFactory, IContentFieldTypeMapper contentFieldTypeMapper, IJobLoggerFactory jobLoggerFactory, IAuthenticationService authenticationService, IEntityDefinitionProvider entityDefinitionProvider, IntegrationGeneralSettings integrationGeneralSettings, IConnectionStringProvider connectionStringProvider, IDbConnectionFactory dbConnectionFactory)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            // The unit of work is taken here, before the repository fields, because every
            // repository below is obtained from it and therefore shares its context and
            // transaction.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentFieldTypeMapper = contentFieldTypeMapper;
            this.JobLoggerFactory = jobLoggerFactory;
            this.AuthenticationService = authenticationService;
            this.EntityDefinitionProvider = entityDefinitionProvider;
            this.IntegrationGeneralSettings = integrationGeneralSettings;
            this.ConnectionStringProvider = connectionStringProvider;
            this.DbConnectionFactory = dbConnectionFactory;

            this.ContentManagerRepository = this.UnitOfWork.GetRepository<ContentManager>();
            this.WebsiteRepository = this.UnitOfWork.GetRepository<Website>();
            this.ProductRepository = this.UnitOfWork.GetRepository<Product>();
            this.CategoryRepository = this.UnitOfWork.GetRepository<Category>();
            this.StyleTraitRepository = this.UnitOfWork.GetRepository<StyleTrait>();
            this.StyleClassRepository = this.UnitOfWork.GetRepository<StyleClass>();
            this.SystemListRepository = this.UnitOfWork.GetRepository<SystemList>();
            this.CountryRepository = this.UnitOfWork.GetRepository<Country>();
            this.ShipmentRepository = this.UnitOfWork.GetRepository<Shipment>();
            this.CustomerOrderRepository = this.UnitOfWork.GetRepository<CustomerOrder>();
            this.BrandRepository = this.UnitOfWork.GetRepository<Brand>();
        }

        /// <summary>Processes the data table.</summary>
        /// <param name="threadNumber">The thread number.</param>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="naturalKeys">The natural keys.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="table">The table.</param>
        /// <param name="startRow">The startRow.</param>
        /// <param name="pageSize">The pageSize.</param>
        /// <param name="processedRecordService">The processedRecordService.</param>
        /// <param name="integrationJobId">The integrationJobId.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        public virtual void ProcessDataTable(
            int threadNumber,
            JobDefinitionStep jobDefinitionStep,
            Collection<string> naturalKeys,
            Type entityType,
            DataTable table,
            int startRow,
            int pageSize,
            IProcessedRecordService processedRecordService,
            Guid integrationJobId,
            CancellationToken cancellationToken)
        {
            // Any exception in the run, including the OperationCanceledException thrown on
            // cancellation below, reaches the catch at the end and is logged as an error there
            // rather than rethrown to the caller.
            try
            {
                this.IntegrationJobId = integrationJobId;
                // IntegrationJobId must be set first: the logger and later SetTimeZone,
                // ProcessSystemSettings and UpdateRecordStatistics all read it.
                this.JobLogger = this.JobLoggerFactory.GetJobLogger(this.IntegrationJobId, this.UnitOfWorkFactory, this.IntegrationGeneralSettings);
                this.EntityDefinitionDto = this.EntityDefinitionProvider.GetByName(entityType.Name);
                // A positive RefreshBatchSize wins over the general ProcessingBatchSize; the next
                // line caps the result. Example: RefreshBatchSize 0 with a setting of 250 gives
                // 250, and RefreshBatchSize 5000 gives 1000.
                this.ProcessingPageSize = jobDefinitionStep.JobDefinition.RefreshBatchSize > 0 ? jobDefinitionStep.JobDefinition.RefreshBatchSize : this.IntegrationGeneralSettings.ProcessingBatchSize;
                this.ProcessingPageSize = this.ProcessingPageSize > 1000 ? 1000 : this.ProcessingPageSize;

                var repository = this.GetUntypedRepository(entityType);

                var processedCount = 0;

                // Throws ArgumentException when a Field map names a column the table lacks; that
                // ends the run before any row is read, through the outer catch.
                this.SetupPropertyCaches(jobDefinitionStep, table, entityType);

                this.SetTimeZone(jobDefinitionStep);

                // startRow and pageSize only feed this message; the loop below indexes the table
                // from row 0 to its own Rows.Count.
                this.JobLogger.Info($"Thread {threadNumber} starting for rows {startRow + 1} to {startRow + pageSize}", jobDefinitionStep);

                var total = table.Rows.Count;

                // With change tracking disabled, modifications are only detected where
                // DetectChanges is called explicitly, which is why every Save in this class is
                // preceded by it.
                this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(this.UnitOfWork.DataProvider.GetConfiguration()) { ChangeTrackingEnabled = false });

                // Primes the cache for the first page; later pages are read after each page break.
                if (total > 0)
                {
                    this.ReadAndCachePageOfEntities(jobDefinitionStep.JobDefinitionStepFieldMaps.ToList(), naturalKeys, entityType, table, processedCount, total, repository);
                }

                // Elapsed fires on a timer thread every five minutes for the progress log;
                // disposing the timer at the end of the using block stops it.
                using (var timer = new System.Timers.Timer { Interval = TimeSpan.FromMinutes(5).TotalMilliseconds })
                {
                    timer.Elapsed += (sender, args) => this.JobLogger.Info($"{this.totalProcessed} of {total} processed. ({(args.SignalTime - this.startedProcessing).TotalMinutes:0} minutes elapsed)", jobDefinitionStep);
                    timer.Start();

                    try
                    {
                        // Counts rows for which ProcessDataRow returned no Id, which includes rows
                        // skipped because no existing entity matched and creation was not allowed.
                        var errorCount = 0;
                        this.SaveEachRow = false;
                        while (processedCount < total)
                        {
                            if (cancellationToken.IsCancellationRequested)
                            {
                                break;
                            }

                            // Rows are read by position, so ProcessPageBreak rewinding
                            // processedCount makes the same rows run again.
                            var row = table.Rows[processedCount];
                            // Captured before ProcessDataRow, which temporarily restores a deleted
                            // row to read its values and deletes it again afterwards.
                            var rowDeleted = row.RowState == DataRowState.Deleted;
                            Guid? id;
                            try
                            {
                                id = this.ProcessDataRow(repository, naturalKeys, jobDefinitionStep, entityType, row, threadNumber, processedCount);
                            }
                            catch (LoggingThresholdReachedException)
                            {
                                // Stops this thread's loop when the job logger's threshold is
                                // reached; statistics are still written by the finally block.
                                break;
                            }

                            if (id.HasValue)
                            {
                                // A deleted row passes null as the second argument, while any
                                // other row passes its Id.
                                processedRecordService.InsertIntoRecordTrackingTable(id.Value, rowDeleted ? null : id);
                            }
                            else
                            {
                                errorCount++;
                            }

                            processedCount++;
                            this.totalProcessed++;

                            // Page boundary when the count reaches a multiple of the page size or
                            // the last row. Example: page size 100 and 250 rows break at 100, 200
                            // and 250.
                            if (processedCount % this.ProcessingPageSize == 0 || processedCount == total)
                            {
                                // The returned count may be smaller than the one passed in: on a
                                // failed save it is rewound to the start of the page so those rows
                                // are processed again one by one.
                                processedCount = this.ProcessPageBreak(jobDefinitionStep, threadNumber, total, processedCount, errorCount);
                                if (processedCount < total)
                                {
                                    // Reads the next page only when rows remain; with SaveEachRow
                                    // set after a failure this just clears the cache and returns.
                                    this.ReadAndCachePageOfEntities(jobDefinitionStep.JobDefinitionStepFieldMaps.ToList(), naturalKeys, entityType, table, processedCount, total, repository);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Runs on normal end, cancellation, threshold break and exception, so
                        // counts already merged into the totals are always added to the job; page
                        // counts not yet saved are left out.
                        lock (StatisticsLock)
                        {
                            this.UpdateRecordStatistics();
                        }
                    }

                    if (cancellationToken.IsCancellationRequested)
                    {
                        this.JobLogger.Info($"Thread {threadNumber} canceled at row {processedCount}", jobDefinitionStep);
                        // The unit of work is closed before the cancellation exception is thrown,
                        // because the normal close below is skipped.
                        this.UnitOfWork.Close();
                        cancellationToken.ThrowIfCancellationRequested();
                    }

                    this.UnitOfWork.Close();
                    // Forces a collection after the run to release the entities and table data
                    // held during processing.
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                // Failures of the whole run end here and are logged against the step instead of
                // being rethrown.
                var message = ex.GetFullErrorMessage();
                this.JobLogger.Error(message, jobDefinitionStep);
            }
        }

        /// <summary>Processes a break within the page of records.</summary>
        /// <param name="jobDefinitionStep">The job definition step.</param>
        /// <param name="threadNumber">The thread.</param>
        /// <param name="total">The total.</param>
        /// <param name="processedCount">The processed count.</param>
        /// <param name="errorCount">The error count.</param>
        /// <returns>The processed count.</returns>
        protected virtual int ProcessPageBreak(JobDefinitionStep jobDefinitionStep, int threadNumber, int total, int processedCount, int errorCount)
        {
            try
            {
                // In per-row mode each row was already saved in ProcessDataRow, so there is
                // nothing left to save; clearing the flag lets the next page try a single batch
                // save again.
                if (this.SaveEachRow)
                {
                    this.SaveEachRow = false;
                }
                else
                {
                    // Save follows DetectChanges because change tracking is disabled; custom
                    // properties are written only after Save succeeds, and page counters move into
                    // the totals last.
                    this.UnitOfWork.DataProvider.DetectChanges();
                    this.UnitOfWork.Save();
                    this.UpsertCustomProperties(threadNumber);
                    this.UpdateRecordStatisticCounters();
                }

                this.JobLogger.Debug($"Thread {threadNumber} processed {processedCount} of {total} with {errorCount} errors.", jobDefinitionStep);
            }
            catch (Exception ex)
            {
                // Number of rows in the page that just failed. Example: page size 100 and
                // processedCount 250 give 50, so the count rewinds to 200; processedCount 200
                // gives 100 and rewinds to 100.
                var pageCount = (processedCount % this.ProcessingPageSize) == 0 ? this.ProcessingPageSize : (processedCount % this.ProcessingPageSize);
                var message = ex.GetFullErrorMessage();
                this.JobLogger.Warning($"Thread {threadNumber} had a problem {message} saving rows {processedCount - pageCount} to {processedCount}.  Reprocessing each record in batch.", jobDefinitionStep);
                processedCount = processedCount - pageCount;
                // Drops the failed page's counts; the rows are counted again as they are
                // reprocessed one at a time.
                this.ResetRecordStatisticCounters();
                this.SaveEachRow = true;
            }

            // Runs on success and failure, so pending custom properties and the context's tracked
            // entities never carry into the next page.
            this.CustomProperties.Clear();
            this.UnitOfWork.Clear(true);

            // Collects every ten pages; with a page size of 100 that is after rows 1000, 2000 and
            // so on.
            if ((processedCount % (this.ProcessingPageSize * 10)) == 0)
            {
                GC.Collect();
            }

            return processedCount;
        }

        /// <summary>Sets the time zone.</summary>
        /// <param name="jobDefinitionStep">The job definition step to get the time zone from.</param>
        protected virtual void SetTimeZone(JobDefinitionStep jobDefinitionStep)
        {
            // The step's connection override time zone wins over the job connection's one, see
            // GetTimeZoneSetting.
            var timeZoneId = this.GetTimeZoneSetting(jobDefinitionStep.Id);

            try
            {
                this.TimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);
            }
            catch (Exception)
            {
                // An unknown or missing time zone id makes FindSystemTimeZoneById throw, so values
                // are then read as server local time.
                this.TimeZone = TimeZoneInfo.Local;
            }
        }

        /// <summary>Sets up the custom property cache.</summary>
        /// <param name="jobDefinitionStep">The job definition step.</param>
        /// <param name="table">The table.</param>
        /// <param name="entityType">Type of the entity.</param>
        protected virtual void SetupPropertyCaches(JobDefinitionStep jobDefinitionStep, DataTable table, Type entityType)
        {
            // Validates the table and fills both property caches once per run, before any row is
            // processed.
            foreach (var map in jobDefinitionStep.JobDefinitionStepFieldMaps)
            {
                // Only Field maps read a named column; static, setting, lookup and other maps are
                // not checked here.
                if (map.FieldType == IntegrationFieldType.Field.ToString() && !table.Columns.Contains(map.FromProperty))
                {
                    throw new ArgumentException("The source DataTable did not contain a column named: " + map.FromProperty + ".");
                }

                // The definition match ignores case, so the cached type and custom flag follow the
                // definition even when the map spells the property differently.
                var propertyDefinition = this.EntityDefinitionDto.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(map.ToProperty));
                var key = entityType.Name + map.ToProperty;
                if (!this.IsCustomPropertyCache.ContainsKey(key))
                {
                    // A property missing from the entity definition is treated as a normal, not
                    // custom, property.
                    this.IsCustomPropertyCache[key] = propertyDefinition?.IsCustomProperty ?? false;
                }

                if (!this.PropertyTypeCache.ContainsKey(key))
                {
                    this.PropertyTypeCache[key] = propertyDefinition?.PropertyType;
                }
            }
        }

        /// <summary>Reads and caches a page of entities.</summary>
        /// <param name="stepMappings">The natural key mappings.</param>
        /// <param name="naturalKeys">The natural keys.</param>
        /// <param name="entityType">The entity type.</param>
        /// <param name="table">The table.</param>
        /// <param name="processedCount">The processed count.</param>
        /// <param name="total">The total.</param>
        /// <param name="repository">The repository.</param>
        protected virtual void ReadAndCachePageOfEntities(IList<JobDefinitionStepFieldMap> stepMappings, Collection<string> naturalKeys, Type entityType, DataTable table, int processedCount, int total, IRepository repository)
        {
            // Cleared before any early return, so entries from the previous page never survive
            // into the next one.
            this.ProcessingCache.Clear();

            // In per-row mode nothing is prefetched, because GetModelObject and GetLookupObject do
            // not consult the cache then.
            if (this.SaveEachRow)
            {
                return;
            }

            // Entities of these types are not prefetched; each row's entity is looked up
            // individually through GetModelObject instead.
            if (entityType == typeof(AttributeValue) ||
                entityType == typeof(StyleTraitValue) ||
                entityType == typeof(StyleTrait) ||
                entityType == typeof(Category) ||
                entityType == typeof(CategoryAttributeType) ||
                entityType == typeof(ShipmentPackageLine) ||
                entityType == typeof(TranslationProperty) ||
                entityType == typeof(Document) ||
                entityType == typeof(PriceMatrix))
            {
                return;
            }

            // All prefetch reads run inside one transaction that is committed in the finally block
            // even when a read throws.
            this.UnitOfWork.BeginTransaction();
            try
            {
                // Only Lookup maps refer to other entities; their targets are collected first so
                // they can be read in one query per type.
                var mappings = stepMappings.Where(o => o.FieldType == IntegrationFieldType.Lookup.ToString()).ToList();
                var cacheTypeLists = new Dictionary<Type, List<List<object>>>();
                var cacheTypeKeyStrings = new HashSet<string>();

                // First pass over the rows of this page, from processedCount up to the page size
                // or the end of the table.
                for (var t = 0; t < this.ProcessingPageSize; t++)
                {
                    if ((processedCount + t) >= total)
                    {
                        break;
                    }

                    var deleted = false;
                    var row = table.Rows[processedCount + t];
                    if (row.RowState == DataRowState.Deleted)
                    {
                        deleted = true;
                        // A row in Deleted state cannot be read by column, so it is restored here
                        // and deleted again after its keys are taken.
                        row.RejectChanges();
                    }

                    foreach (var map in mappings)
                    {
                        var lookupType = this.GetLookupObjectType(entityType, map);
                        // These lookup types are skipped because their key resolution needs extra
                        // reads or the row's model object; ShipmentPackageLine is tested as the
                        // entity type, not the lookup type.
                        if (lookupType == typeof(AttributeValue) ||
                            lookupType == typeof(StyleTraitValue) ||
                            lookupType == typeof(StyleTrait) ||
                            lookupType == typeof(SystemListValue) ||
                            lookupType == typeof(State) ||
                            entityType == typeof(ShipmentPackageLine) ||
                            lookupType == typeof(Category) ||
                            lookupType == typeof(ProductLine) ||
                            lookupType == typeof(WishList))
                        {
                            continue;
                        }

                        // Returns null when a type-specific resolver cannot find the parent
                        // record, in which case there is nothing to prefetch.
                        var keyValues = this.GetLookupObjectKeyValues(lookupType, map, row, null);
                        if (keyValues == null)
                        {
                            continue;
                        }

                        var key = this.GetProcessingCacheKey(lookupType.Name, keyValues);
                        // The string key removes duplicates, so rows that share a lookup target
                        // add its key list only once.
                        if (cacheTypeKeyStrings.Contains(key))
                        {
                            continue;
                        }

                        if (!cacheTypeLists.ContainsKey(lookupType))
                        {
                            cacheTypeLists.Add(lookupType, new List<List<object>>());
                        }

                        cacheTypeLists[lookupType].Add(keyValues.ToList());
                        cacheTypeKeyStrings.Add(key);
                    }

                    if (deleted)
                    {
                        row.Delete();
                    }
                }
                
                // One batched read per lookup type for all its collected key lists.
                foreach (var kvp in cacheTypeLists)
                {
                    this.ReadAndCacheEntitiesForKeyValues(kvp.Key, kvp.Value);
                }

                // Second pass collects the natural keys of the entities themselves.
                var typeListOfKeyValues = new List<List<object>>();
                for (var t = 0; t < this.ProcessingPageSize; t++)
                {
                    if ((processedCount + t) >= total)
                    {
                        break;
                    }

                    var deleted = false;
                    var row = table.Rows[processedCount + t];
                    if (row.RowState == DataRowState.Deleted)
                    {
                        deleted = true;
                        row.RejectChanges();
                    }

                    object[] keyValues;
                    try
                    {
                        keyValues = this.GetKeyValues(entityType, naturalKeys, stepMappings, row);
                    }
                    catch (InvalidDataException)
                    {
                        if (deleted)
                        {
                            row.Delete();
                        }

                        continue;
                    }

                    // Lookup objects in the key are replaced by their Ids, the same form
                    // GetModelObject builds before it forms its cache key, so the prefetched
                    // entries are found.
                    keyValues = keyValues.Select(o => (o as IBusinessObject)?.Id ?? o).ToArray();

                    typeListOfKeyValues.Add(keyValues.ToList());

                    if (deleted)
                    {
                        row.Delete();
                    }
                }

                this.ReadAndCacheEntitiesForKeyValues(entityType, typeListOfKeyValues);
            }
            finally
            {
                this.UnitOfWork.CommitTransaction();
            }
        }

        /// <summary>Reads and caches entities for specific key values.</summary>
        /// <param name="entityType">The entity type.</param>
        /// <param name="listOfKeyValues">The KeyValues to read.</param>
        protected virtual void ReadAndCacheEntitiesForKeyValues(Type entityType, List<List<object>> listOfKeyValues)
        {
            var repository = this.GetUntypedRepository(entityType);

            // One query fetches every entity for the given key lists; the loop then matches each
            // key list against the fetched list in memory.
            var entities = repository.GetCollectionByNaturalKeysAsBusinessObject(listOfKeyValues);
            var keyValueObjects = listOfKeyValues.Select(o => o.ToArray()).ToList();
            foreach (var keyValues in keyValueObjects)
            {
                var processingCacheKey = this.GetProcessingCacheKey(entityType.Name, keyValues);
                // The first entry for a key is kept, so a duplicate key list does not make Add
                // throw.
                if (!this.ProcessingCache.ContainsKey(processingCacheKey))
                {
                    // Whatever the in-memory match returns is stored under the key, so a later
                    // lookup for that key during the page skips the database.
                    this.ProcessingCache.Add(processingCacheKey, repository.GetFromListByNaturalKeyAsBusinessObject(keyValues, entities));
                }
            }
        }

        /// <summary>Upserts the custom properties.</summary>
        /// <param name="threadNumber">The thread number.</param>
        protected virtual void UpsertCustomProperties(int threadNumber)
        {
            if (this.CustomProperties.Count == 0)
            {
                return;
            }

            // Column order matches the temporary table created below, since SqlBulkCopy without
            // column mappings copies by position.
            var customPropertyTable = new DataTable();
            customPropertyTable.Columns.Add(new DataColumn("ParentId", typeof(Guid)));
            customPropertyTable.Columns.Add(new DataColumn("Name", typeof(string)));
            customPropertyTable.Columns.Add(new DataColumn("Value", typeof(string)));
            customPropertyTable.Columns.Add(new DataColumn("ParentTable", typeof(string)));
            customPropertyTable.Columns.Add(new DataColumn("UserName", typeof(string)));

            // Falls back to "Unknown" when no current site context or user profile is available,
            // e.g. when the job runs outside a web request.
            var userName = SiteContext.Current?.UserProfileDto?.UserName ?? "Unknown";

            foreach (var customProperty in this.CustomProperties)
            {
                customPropertyTable.Rows.Add(customProperty.ParentId, customProperty.Name, customProperty.Value, customProperty.ParentTable, userName);
            }

            // Uses its own SqlConnection rather than the unit of work; the temporary table exists
            // only for this connection, so create, bulk copy and merge must all run on it before
            // it is disposed.
            using (var connection = new SqlConnection(this.ConnectionStringProvider.ConnectionString))
            {
                connection.Open();

                using (var createRowTableCommand =
                    new SqlCommand(
                        @"
                    CREATE TABLE #CustomProperty (
                        ParentId UNIQUEIDENTIFIER,
                        Name NVARCHAR(100),
                        Value NVARCHAR(MAX),
                        ParentTable NVARCHAR(100),
                        UserName NVARCHAR(100)
                    )", connection))
                {
                    // Timeout in seconds, i.e. 20 minutes for each statement.
                    createRowTableCommand.CommandTimeout = 1200;
                    createRowTableCommand.ExecuteNonQuery();
                }

                using (var bulkCopy = new SqlBulkCopy(connection))
                {
                    // The temporary table is addressed through tempdb, where SQL Server keeps it
                    // for this session.
                    bulkCopy.DestinationTableName = "tempdb..#CustomProperty";
                    bulkCopy.WriteToServer(customPropertyTable);
                }

                // Matches on ParentId and Name: an existing row gets the new Value and modified
                // audit fields, a missing row is inserted with ParentTable and both audit names;
                // the temporary table is dropped in the same batch.
                using (var upsertCustomerPropertiesCommand =
                    new SqlCommand(
                        @"
                    MERGE CustomProperty AS target
                    USING (SELECT * FROM #CustomProperty) AS source
                    ON (target.ParentId = source.ParentId AND target.Name = source.Name)
                    WHEN MATCHED THEN
                        UPDATE SET Value = source.Value, ModifiedBy = source.UserName, ModifiedOn = GETUTCDATE()
                    WHEN NOT MATCHED THEN
                        INSERT (ParentId, ParentTable, Name, Value, CreatedBy, ModifiedBy)
                        VALUES(source.ParentId, source.ParentTable, source.Name, source.Value, source.UserName, source.UserName);

                    DROP TABLE #CustomProperty", connection))
                {
                    upsertCustomerPropertiesCommand.CommandTimeout = 1200;
                    upsertCustomerPropertiesCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Processes individual row of the data being processed.</summary>
        /// <param name="repository">The Repository used to save this BusinessObject.</param>
        /// <param name="naturalKeys">The Model properties that make up the natural (unique) key.</param>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="row">The row.</param>
        /// <param name="threadNumber">The thread number.</param>
        /// <param name="rowNumber">The row number.</param>
        /// <returns>The BusinessObjectID.</returns>
        protected virtual Guid? ProcessDataRow(IRepository repository, Collection<string> naturalKeys, JobDefinitionStep jobDefinitionStep, Type entityType, DataRow row, int threadNumber, int rowNumber)
        {
            bool isNewObject;
            var rowWasDeleted = false;

            // Checked only on every tenth row, e.g. rows 0, 10 and 20; it runs before the try
            // below, so the exception goes straight to ProcessDataTable and stops the loop.
            if (rowNumber % 10 == 0 && this.JobLogger.ThresholdReached())
            {
                throw new LoggingThresholdReachedException();
            }

            try
            {
                isNewObject = false;
                if (row.RowState == DataRowState.Deleted)
                {
                    // Restored so its values can be read; the finally block deletes it again
                    // whether processing succeeds or fails.
                    row.RejectChanges();
                    rowWasDeleted = true;
                }

                // Any failure building the natural key, such as an Error-handled missing lookup,
                // lands in the catch blocks and the row returns null.
                var keyValues = this.GetKeyValues(entityType, naturalKeys, jobDefinitionStep.JobDefinitionStepFieldMaps.ToList(), row);

                var shouldCreateNewObject = this.ShouldCreateNewObject(jobDefinitionStep, row);

                // IsNew is true only on the Category and Brand paths, whose get-or-create methods
                // have already inserted and saved the entity.
                var (isNew, modelObject) = this.GetModelObject(entityType.Name, repository, keyValues, true, shouldCreateNewObject);
                if (modelObject == null)
                {
                    // No existing entity and the step only updates existing records: the row is
                    // skipped and counted as an error by the caller.
                    if (!shouldCreateNewObject)
                    {
                        return null;
                    }

                    isNewObject = true;
                    // The new object is only created here; it is inserted after its maps are
                    // applied, in InsertNewObject.
                    modelObject = repository.CreateAsBusinessObject();
                }
                else
                {
                    isNewObject = isNew;
                }

                // Runs before mapping, so children deleted by DeleteChildren can be replaced by
                // those the child collection maps add.
                this.SetErpManaged(jobDefinitionStep, row, modelObject);
                this.DeleteChildren(jobDefinitionStep, entityType, modelObject);

                // For a Brand row with a MY_PART_NUMBER column, the Product with that ErpNumber
                // gets this brand's Id and the unit of work is saved at once, outside the page
                // batch.
                if ((modelObject is Brand) && row.Table.Columns.Contains("MY_PART_NUMBER"))
                {
                    string partNumber = row["MY_PART_NUMBER"].ToString();
                    if (!partNumber.IsBlank())
                    {
                        Product productBasedOnPartNumber = this.ProductRepository.GetTable().FirstOrDefault(o => o.ErpNumber == partNumber);
                        if(productBasedOnPartNumber != null)
                        {
                            productBasedOnPartNumber.BrandId = modelObject.Id;
                            this.UnitOfWork.Save();
                        }
                        
                    }
                    else
                    {
                        this.JobLogger.Warning($"A part number was not found for row {rowNumber}");
                    }
                }

                // Maps are applied in four passes: Field, Lookup, ChildCollection, then every
                // other type. Existing objects only take maps marked Overwrite; new objects take
                // all of them. Once a pass reports a failure, the || skips the remaining passes.
                var updatableMappings = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(o => isNewObject || o.Overwrite);
                var unprocessable = this.UpdateProperty(updatableMappings.Where(o => o.FieldType == IntegrationFieldType.Field.ToString()), entityType, row, modelObject);

                updatableMappings = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(o => isNewObject || o.Overwrite);
                unprocessable = unprocessable || this.UpdateProperty(updatableMappings.Where(o => o.FieldType == IntegrationFieldType.Lookup.ToString()), entityType, row, modelObject);

                updatableMappings = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(o => isNewObject || o.Overwrite);
                unprocessable = unprocessable || this.UpdateProperty(updatableMappings.Where(o => o.FieldType == IntegrationFieldType.ChildCollection.ToString()), entityType, row, modelObject);

                updatableMappings = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(o => isNewObject || o.Overwrite);
                unprocessable = unprocessable || this.UpdateProperty(updatableMappings.Where(m => m.FieldType != IntegrationFieldType.Field.ToString() && m.FieldType != IntegrationFieldType.Lookup.ToString() && m.FieldType != IntegrationFieldType.ChildCollection.ToString()), entityType, row, modelObject);

                // A row with a failed map is neither inserted nor counted.
                if (!unprocessable)
                {
                    if (isNewObject)
                    {
                        // Category and Brand entities arrive already inserted, so only other new
                        // objects go through InsertNewObject, which can be overridden to refuse an
                        // insert.
                        if (!isNew)
                        {
                            isNew = this.InsertNewObject(jobDefinitionStep, row, repository, modelObject);
                        }

                        if (isNew)
                        {
                            if (!this.SaveEachRow)
                            {
                                // Caching the new object makes later rows of the same page with
                                // the same key update it instead of inserting a second entity.
                                this.ProcessingCache[this.GetProcessingCacheKey(entityType.Name, keyValues)] = modelObject;
                            }
                        }
                        else
                        {
                            // The object did not insert because of a data issue, so skip this record
                            return null;
                        }

                        this.PageInsertCounter++;
                    }
                    else
                    {
                        this.PageUpdateCounter++;
                    }
                }

                var user = modelObject as UserProfile;
                // User profiles are saved immediately, so the save runs before role assignment
                // below; in per-row mode every entity is saved here.
                if (this.SaveEachRow || user != null)
                {
                    try
                    {
                        this.UnitOfWork.DataProvider.DetectChanges();
                        this.UnitOfWork.Save();
                        this.UpsertCustomProperties(threadNumber);
                        this.UpdateRecordStatisticCounters();
                    }
                    catch
                    {
                        // A failed row save discards pending page counts, keeps the service in
                        // per-row mode and rethrows so the catch blocks below log the row.
                        this.ResetRecordStatisticCounters();
                        this.SaveEachRow = true;
                        throw;
                    }
                    finally
                    {
                        this.CustomProperties.Clear();
                    }
                }

                if (user != null)
                {
                    // The Roles map is skipped by UpdateProperty and applied here, subject to the
                    // same new-or-Overwrite rule.
                    var roleMap = jobDefinitionStep.JobDefinitionStepFieldMaps.Where(map => isNewObject || map.Overwrite).FirstOrDefault(map => map.ToProperty.EqualsIgnoreCase("Roles"));
                    if (roleMap != null)
                    {
                        // Comma separated list; empty entries are dropped and each name is
                        // trimmed. Example: "Admin, Buyer," gives Admin and Buyer.
                        var roles = row[roleMap.FromProperty].ToString().Split(',').Where(r => !string.IsNullOrEmpty(r)).ToList();
                        roles.ForEach(r => this.AuthenticationService.AddUserToRole(user.UserName, r.Trim()));
                    }
                }

                // Deleted rows return the Id too; the caller records them in the tracking table
                // with a null second argument.
                return modelObject?.Id;
            }
            catch (LoggingThresholdReachedException)
            {
                throw;
            }
            catch (DbEntityValidationException dbEntityValidationException)
            {
                var message = dbEntityValidationException.GetFullErrorMessage();

                // Each validation failure is appended as property name and message, one per line,
                // after the full exception message.
                message = dbEntityValidationException.EntityValidationErrors.SelectMany(o => o.ValidationErrors).Aggregate(
                    message,
                    (current, error) =>
                        current + error.PropertyName + " " + error.ErrorMessage + Environment.NewLine);

                message = $"Thread {threadNumber}, row {rowNumber} threw exception: {message}";
                this.JobLogger.Error(message, jobDefinitionStep);
            }
            catch (Exception ex)
            {
                var message = ex.GetFullErrorMessage();
                message = $"Thread {threadNumber}, row {rowNumber} threw exception: {message}";
                // Other failures also carry the row itself as XML so the log shows the failing
                // data.
                message = this.AppendRowInError(row, message);
                this.JobLogger.Error(message, jobDefinitionStep);
            }
            finally
            {
                if (this.SaveEachRow)
                {
                    // In per-row mode the context is cleared after every row, so an entity that
                    // failed to save is not carried into the next row's save.
                    this.UnitOfWork.Clear(true);
                }

                if (rowWasDeleted)
                {
                    row.Delete();
                }
            }

            // Reached only after an exception was logged; the caller counts the row as an error.
            return null;
        }

        /// <summary>Updates a specific property on the modelObject.</summary>
        /// <param name="stepMappings">The mappings to use when updating.</param>
        /// <param name="entityType">The entity type.</param>
        /// <param name="row">The source row.</param>
        /// <param name="modelObject">The model object to update.</param>
        /// <param name="unmodifiedRow">The unmodified row.</param>
        /// <returns>True if one of the updates failed.</returns>
        protected virtual bool UpdateProperty(IEnumerable<JobDefinitionStepFieldMap> stepMappings, Type entityType, DataRow row, IBusinessObject modelObject, DataRow unmodifiedRow = null)
        {
            var fieldProcessingFailed = false;

            // Maps run in alphabetical order of target property, not in their configured order.
            stepMappings = stepMappings.OrderBy(o => o.ToProperty).Distinct();

            foreach (var stepMapping in stepMappings)
            {
                // Roles are assigned after the save in ProcessDataRow.
                if (modelObject is UserProfile && stepMapping.ToProperty.EqualsIgnoreCase("Roles"))
                {
                    continue;
                }

                // WebSiteCategoryName is consumed by the category path of GetModelObject to locate
                // or create the category.
                if (modelObject is Category && stepMapping.ToProperty.EqualsIgnoreCase("WebSiteCategoryName"))
                {
                    continue;
                }

                try
                {
                    this.UpdatePropertyBasedOnFieldType(row, stepMapping, entityType, modelObject);
                }
                catch (InvalidDataException)
                {
                    fieldProcessingFailed = true;
                }
                catch (Exception mappingException)
                {
                    this.JobLogger.Error("FieldMapping failed with " + mappingException.Message, stepMapping.JobDefinitionStep);
                }
            }
            
            return fieldProcessingFailed;
        }

        /// <summary>Resets the record statistic counters.</summary>
        protected virtual void ResetRecordStatisticCounters()
        {
            // Only page counts are zeroed; totals already merged are kept.
            this.PageInsertCounter = 0;
            this.PageUpdateCounter = 0;
        }

        /// <summary>Update the record statistic counters.</summary>
        protected virtual void UpdateRecordStatisticCounters()
        {
            // Example: totals 40 inserts and 10 updates plus a page of 5 and 95 become 45 and 105,
            // and the page counts return to 0.
            this.InsertCounter += this.PageInsertCounter;
            this.UpdateCounter += this.PageUpdateCounter;

            this.ResetRecordStatisticCounters();
        }

        /// <summary>Update the IntegrationJob record statistics.</summary>
        protected virtual void UpdateRecordStatistics()
        {
            // Adds this instance's totals to the job's current values, so parallel runs on the
            // same job each contribute their own counts; the static lock held by the caller
            // serializes them.
            using (var sqlConnection = this.DbConnectionFactory.CreateConnection())
            {
                using (var command = sqlConnection.CreateCommand())
                {
                    sqlConnection.Open();
                    command.CommandText = "UPDATE IntegrationJob SET RecordsAdded = RecordsAdded + @InsertCount, RecordsModified = RecordsModified + @UpdateCount WHERE Id = @Id";
                    Core.EntityFramework.DbConnectionFactory.AddParameter(command, "@Id", this.IntegrationJobId);
                    Core.EntityFramework.DbConnectionFactory.AddParameter(command, "@InsertCount", this.InsertCounter);
                    Core.EntityFramework.DbConnectionFactory.AddParameter(command, "@UpdateCount", this.UpdateCounter);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Inserts the new object.</summary>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="row">The row.</param>
        /// <param name="repository">The repository.</param>
        /// <param name="modelObject">The model object.</param>
        /// <returns>True if inserted properly, false otherwise.</returns>
        protected virtual bool InsertNewObject(JobDefinitionStep jobDefinitionStep, DataRow row, IRepository repository, IBusinessObject modelObject)
        {
            // If inserting a new Category, Product, Specification, Dealer or Brand and its ContentManager is null then create it.
            var category = modelObject as Category;
            // Each of these types gets a new content manager named after its type, inserted
            // through the same unit of work and saved with the entity.
            if (category != null && category.ContentManager == null)
            {
                category.ContentManagerId = this.CreateContentManager("Category");
            }

            var product = modelObject as Product;
            if (product != null && product.ContentManager == null)
            {
                product.ContentManagerId = this.CreateContentManager("Product");
            }

            var specification = modelObject as Specification;
            if (specification != null && specification.ContentManager == null)
            {
                specification.ContentManagerId = this.CreateContentManager("Specification");
            }

            var dealer = modelObject as Dealer;
            if (dealer != null && dealer.ContentManager == null)
            {
                dealer.ContentManagerId = this.CreateContentManager("Dealer");
            }

            var brand = modelObject as Brand;
            if (brand != null && brand.ContentManager == null)
            {
                brand.ContentManagerId = this.CreateContentManager("Brand");
            }

            // This base version always reports success; the caller treats false as a data problem
            // and skips the row.
            repository.InsertAsBusinessObject(modelObject);
            return true;
        }

        /// <summary>Creates a ContentManager for the type provided.</summary>
        /// <param name="name">The name of the content manager.</param>
        /// <returns>The ID of the newly created content manager.</returns>
        protected virtual Guid CreateContentManager(string name)
        {
            // Inserted into the shared unit of work, so it is persisted by the next Save along
            // with the entity that references it.
            var contentManager = this.ContentManagerRepository.Create();
            contentManager.Name = name;
            this.ContentManagerRepository.Insert(contentManager);

            return contentManager.Id;
        }

        /// <summary>Updates the properties based on field type.</summary>
        /// <param name="row">The row.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void UpdatePropertyBasedOnFieldType(DataRow row, JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // Field type values that match none of these cases change nothing.
            switch (stepMapping.FieldType.EnumParse<IntegrationFieldType>())
            {
                case IntegrationFieldType.Field:
                    this.ProcessFields(row, stepMapping, entityType, modelObject);
                    break;
                case IntegrationFieldType.StaticValue:
                    this.ProcessStaticValues(stepMapping, entityType, modelObject);
                    break;
                case IntegrationFieldType.SystemSetting:
                    this.ProcessSystemSettings(stepMapping, entityType, modelObject);
                    break;
                case IntegrationFieldType.Lookup:
                    this.ProcessLookups(row, stepMapping, entityType, modelObject);
                    break;
                case IntegrationFieldType.ChildCollection:
                    this.ProcessChildCollections(row, stepMapping, entityType, modelObject);
                    break;
                case IntegrationFieldType.Content:
                    // Content maps are handed to the content mapper with the source column and
                    // target property names.
                    this.ContentFieldTypeMapper.Execute(this.UnitOfWork, row, modelObject, stepMapping.FromProperty, stepMapping.ToProperty, this.JobLogger);
                    break;
                case IntegrationFieldType.FieldTranslation:
                    this.ProcessTranslationProperties(row, stepMapping, entityType, modelObject);
                    break;
            }
        }

        /// <summary>Processes translation properties.</summary>
        /// <param name="row">The row.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        /// <exception cref="InvalidDataException">This exception is thrown when we do not get the expected format in FromProperty.</exception>
        protected virtual void ProcessTranslationProperties(DataRow row, JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // Skips when every listed column equals an empty string; a DBNull value is not equal
            // to an empty string and so does not trigger this skip.
            if (stepMapping.FromProperty.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).All(o => row[o].Equals(string.Empty)))
            {
                var warningMessageEmptyField = $"Translation property collection for FromProperty is blank. Skipping the mapping for this {modelObject.GetType().Name}.";
                warningMessageEmptyField = this.AppendRowInError(row, warningMessageEmptyField);
                this.JobLogger.Info(warningMessageEmptyField, stepMapping.JobDefinitionStep);
                return;
            }

            // Expects exactly two column names: the translated value first and the language code
            // second, e.g. "DescriptionFr,LanguageCode".
            var properties = stepMapping.FromProperty.Split(',');
            if (properties.Length != 2)
            {
                var warningMessage = $"Translation property collection for FromProperty is not in the correct format. Skipping the mapping for this {modelObject.GetType().Name}.";
                warningMessage = this.AppendRowInError(row, warningMessage);
                this.JobLogger.Info(warningMessage, stepMapping.JobDefinitionStep);
                return;
            }

            var translatedValue = FieldMapHelper.GetValueFromRow(row, properties[0], "Translated Value", true);
            var languageCode = FieldMapHelper.GetValueFromRow(row, properties[1], "Language Code", true);

            var parentTable = entityType.Name;
            var parentId = modelObject.Id;
            // Uses the entity definition's spelling of the property when it matches ignoring case,
            // otherwise the map's spelling.
            var propertyName = this.EntityDefinitionDto.Properties.FirstOrDefault(o => o.Name.EqualsIgnoreCase(stepMapping.ToProperty))?.Name ?? stepMapping.ToProperty;
            // A blank language code selects the default language.
            var language = this.GetLanguage(languageCode);

            if (language == null)
            {
                var message = $"Unable to find language for {languageCode}.";
                // Handled like a missing lookup, so Error handling raises InvalidDataException and
                // marks the row unprocessable.
                this.LogMissingLookup(row, stepMapping, null, message);
                return;
            }

            var canOverwrite = stepMapping.Overwrite;

            // Inserts a translation when none exists; an existing one is overwritten only when the
            // map allows overwriting.
            this.UpdateTranslationPropertyObject(parentTable, parentId, propertyName, language.Id, translatedValue, canOverwrite);
        }

        /// <summary>Gets a Language based on languageCode. If language null or empty will return the default language.</summary>
        /// <param name="languageCode">To pull the language from.</param>
        /// <returns>Language Dto.</returns>
        protected virtual LanguageDto GetLanguage(string languageCode)
        {
            var repository = this.UnitOfWork.GetTypedRepository<ILanguageRepository>();

            if (!languageCode.IsBlank())
            {
                // Case-insensitive match against the cached languages; returns null when no
                // language has that code.
                return repository.GetCachedLanguages().FirstOrDefault(o => o.LanguageCode.EqualsIgnoreCase(languageCode));
            }

            return repository.GetCachedDefault();
        }

        /// <summary>Processes the child collections.</summary>
        /// <param name="row">The row.</param>
        /// <param name="stepMapping">The jobDefinitionStepFieldMap.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void ProcessChildCollections(DataRow row, JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // Runs when at least one listed column is neither DBNull nor empty; otherwise only a
            // debug message is logged.
            if (!stepMapping.FromProperty.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).All(o => row.IsNull(o) || row[o].Equals(string.Empty)))
            {
                var childType = this.GetLookupObjectType(entityType, stepMapping);
                var keyValues = this.GetLookupObjectKeyValues(childType, stepMapping, row, modelObject);
                var childObject = this.GetLookupObject(modelObject.GetType(), childType, keyValues);

                if (childObject == null)
                {
                    this.LogMissingLookup(row, stepMapping, keyValues);
                    return;
                }

                // Style trait values replace the current value of the same trait; every other
                // child type is added to the collection if not already present.
                if (childType == typeof(StyleTraitValue))
                {
                    this.UpdateChildObject(modelObject.GetType(), modelObject, childObject, stepMapping);
                }
                else
                {
                    this.AddChildObject(modelObject.GetType(), modelObject, childObject, stepMapping);
                }
            }
            else
            {
                var message = $"Child collection for {stepMapping.FromProperty} is blank. Skipping the child collection mapping for a {modelObject.GetType().Name}.";
                message = this.AppendRowInError(row, message);
                this.JobLogger.Debug(message, stepMapping.JobDefinitionStep);
            }
        }

        /// <summary>
        /// Replaces the value of the same style trait on the target collection: an existing value
        /// for the trait with a different Value is removed before the new value is added.
        /// Collections that are not ICollection of StyleTraitValue are left unchanged.
        /// </summary>
        protected virtual void UpdateChildObject(Type entityType, object destination, object childObject, JobDefinitionStepFieldMap stepMapping)
        {
            var toProperty = stepMapping.ToProperty;

            var prop = entityType.GetProperty(toProperty, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            var collection = prop.GetValue(destination, null);

            if (childObject is StyleTraitValue traitValue)
            {
                if (collection is ICollection<StyleTraitValue> currentValues)
                {
                    var existingValue = currentValues.FirstOrDefault(o => o.StyleTraitId == traitValue.StyleTraitId && o.Value != traitValue.Value);
                    if (existingValue != null)
                    {
                        currentValues.Remove(existingValue);
                    }

                    currentValues.Add(traitValue);
                }
            }
        }

        /// <summary>Processes the lookups.</summary>
        /// <param name="row">The row.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void ProcessLookups(DataRow row, JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            var lookupType = this.GetLookupObjectType(entityType, stepMapping);
            var lookupObjectKeyValues = this.GetLookupObjectKeyValues(lookupType, stepMapping, row, modelObject);

            // Blank keys are handled by the map's EmptyValueHandling: Clear sets the property to
            // null, Log records a missing lookup, and any other setting leaves the property
            // unchanged.
            if (!this.ValidateLookupObjectKeyValues(lookupType, lookupObjectKeyValues))
            {
                switch (stepMapping.EmptyValueHandling.EnumParse<EmptyValueHandlingType>())
                {
                    case EmptyValueHandlingType.Clear:
                        FieldMapHelper.SetPropertyValue(entityType, modelObject, stepMapping.ToProperty, null, this.TimeZone);
                        return;

                    case EmptyValueHandlingType.Log:
                        this.LogMissingLookup(row, stepMapping, lookupObjectKeyValues);
                        return;
                }

                return;
            }

            var lookupObject = this.GetLookupObject(entityType, lookupType, lookupObjectKeyValues);

            // With Error handling LogMissingLookup throws and the property is left alone;
            // otherwise the property is set to null below.
            if (lookupObject == null)
            {
                this.LogMissingLookup(row, stepMapping, lookupObjectKeyValues);
            }

            FieldMapHelper.SetPropertyValue(entityType, modelObject, stepMapping.ToProperty, lookupObject, this.TimeZone);
        }

        /// <summary>
        /// Logs a missing lookup with the row attached as XML at the level chosen by the map's
        /// LookupErrorHandling. With Error it also throws InvalidDataException, which
        /// UpdateProperty turns into an unprocessable row and ReadAndCachePageOfEntities treats as
        /// a row to skip.
        /// </summary>
        protected void LogMissingLookup(DataRow row, JobDefinitionStepFieldMap stepMapping, object[] lookupObjectKeyValues, string message = "")
        {
            var lookupErrorHandling = stepMapping.LookupErrorHandling.EnumParse<LookupErrorHandlingType>();
            if (message.IsBlank())
            {
                message = $"Unable to find parent object for mapping field '{stepMapping.FromProperty}' to '{stepMapping.ToProperty}'. Natural key(s): {string.Join(", ", lookupObjectKeyValues ?? new object[0])}";
            }

            message = this.AppendRowInError(row, message);
            this.JobLogger.LogMissingLookup(message, lookupErrorHandling);

            if (lookupErrorHandling == LookupErrorHandlingType.Error)
            {
                throw new InvalidDataException(message);
            }
        }

        /// <summary>
        /// State lookups need every key part to be non-blank; any other type needs at least one.
        /// Example: ["US", ""] is rejected for State but accepted for other types. A null key array
        /// is always rejected.
        /// </summary>
        protected bool ValidateLookupObjectKeyValues(Type lookupType, object[] lookupObjectKeyValues)
        {
            if (lookupObjectKeyValues == null)
            {
                return false;
            }

            if (lookupType == typeof(State))
            {
                return lookupObjectKeyValues.All(o => o != null && o.ToString().IsNotBlank());
            }

            return lookupObjectKeyValues.Any(o => o != null && o.ToString().IsNotBlank());
        }

        /// <summary>Processes the system settings.</summary>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void ProcessSystemSettings(JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // Get the website setting, if any
            var websiteId = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJobId).WebsiteId;
            // The setting is resolved by name for the job's website; no time zone is passed, so
            // the value is set without conversion.
            var systemSettingValue = SettingsGroupProvider.Current.GetValueByName(stepMapping.FromProperty, websiteId);

            FieldMapHelper.SetPropertyValue(entityType, modelObject, stepMapping.ToProperty, systemSettingValue, null);
        }

        /// <summary>Processes the static values.</summary>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void ProcessStaticValues(JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // For static maps FromProperty holds the literal value itself rather than a column
            // name.
            if (this.IsCustomPropertyCache[entityType.Name + stepMapping.ToProperty])
            {
                this.SetCustomPropertyValue(entityType, modelObject, stepMapping.FromProperty, stepMapping.ToProperty);
                return;
            }

            FieldMapHelper.SetPropertyValue(entityType, modelObject, stepMapping.ToProperty, stepMapping.FromProperty, this.TimeZone);
        }

        /// <summary>Processes the fields.</summary>
        /// <param name="row">The row.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void ProcessFields(DataRow row, JobDefinitionStepFieldMap stepMapping, Type entityType, IBusinessObject modelObject)
        {
            // Custom properties are collected for the bulk merge at the next save instead of being
            // set on the entity.
            if (this.IsCustomPropertyCache[entityType.Name + stepMapping.ToProperty])
            {
                this.SetCustomPropertyValue(entityType, modelObject, row[stepMapping.FromProperty].ToString(), stepMapping.ToProperty);
                return;
            }

            this.SetPropertyValueFromDataRow(row, entityType, modelObject, stepMapping.FromProperty, stepMapping.ToProperty);
        }

        /// <summary>
        /// Returns the job connection's source time zone, replaced by the step's connection
        /// override when one is set. First throws when the job id matches no IntegrationJob, and
        /// Single throws when the step is not part of that job.
        /// </summary>
        private string GetTimeZoneSetting(Guid jobDefinitionStepId)
        {
            var jobDefinition = this.UnitOfWork.GetRepository<IntegrationJob>().GetTable().Where(o => o.Id == this.IntegrationJobId).Select(o => o.JobDefinition).First();

            var timeZoneId = jobDefinition.IntegrationConnection.SourceServerTimeZone;

            var timeZoneSetting = jobDefinition.JobDefinitionSteps.Single(o => o.Id == jobDefinitionStepId);
            timeZoneId = timeZoneSetting.IntegrationConnectionOverride?.SourceServerTimeZone ?? timeZoneId;
            return timeZoneId;
        }

        /// <summary>Sets up the custom property value.</summary>
        /// <param name="entityType">The entityType.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="sourceValue">The sourceValue.</param>
        /// <param name="toProperty">The toProperty.</param>
        protected virtual void SetCustomPropertyValue(Type entityType, IBusinessObject destination, string sourceValue, string toProperty)
        {
            // The key must have been cached by SetupPropertyCaches, which covers every map of the
            // current step.
            var propertyType = this.PropertyTypeCache[entityType.Name + toProperty];
            if (propertyType == typeof(DateTimeOffset) || propertyType == typeof(DateTimeOffset?))
            {
                if (!sourceValue.IsBlank())
                {
                    // The text is parsed as a time in the source time zone, converted to server
                    // local time and stored in round-trip ("o") format.
                    sourceValue = ((DateTimeOffset)TimeZoneInfo.ConvertTime(DateTime.Parse(sourceValue), this.TimeZone, TimeZoneInfo.Local)).ToString("o");
                }
            }
            else if (propertyType == typeof(bool) || propertyType == typeof(bool?))
            {
                // Recognized true or false spellings are normalized to True or False; any other
                // text throws, which UpdateProperty logs without failing the row.
                if (Jalnotec.Public.Integration.Helpers.Internal.FieldMapHelper.IsTrueValue(sourceValue))
                {
                    sourceValue = true.ToString();
                }
                else if (Jalnotec.Public.Integration.Helpers.Internal.FieldMapHelper.IsFalseValue(sourceValue))
                {
                    sourceValue = false.ToString();
                }
                else
                {
                    throw new ArgumentException($"Could not convert value {sourceValue} into a valid boolean for property {toProperty}.");
                }
            }

            // A second value for the same entity and property within the batch overwrites the
            // pending one, so only one row per pair reaches the merge.
            var customProperty = this.CustomProperties.FirstOrDefault(o => o.ParentId == destination.Id && o.Name == toProperty);
            if (customProperty == null)
            {
                // Uses the definition's spelling of a custom property name, falling back to the
                // map's spelling.
                var name = this.EntityDefinitionDto.Properties.FirstOrDefault(o => o.IsCustomProperty && o.Name.EqualsIgnoreCase(toProperty))?.Name ?? toProperty;

                this.CustomProperties.Add(new CustomProperty
                {
                    ParentId = destination.Id,
                    ParentTable = entityType.Name,
                    Name = name,
                    Value = sourceValue
                });
            }
            else
            {
                customProperty.Value = sourceValue;
            }
        }

        /// <summary>Gets the lookup object key values.</summary>
        /// <param name="lookupType">The lookupType.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <param name="row">The row.</param>
        /// <returns>The lookup object key values.</returns>
        protected virtual object[] GetLookupObjectKeyValues(Type lookupType, JobDefinitionStepFieldMap stepMapping, DataRow row)
        {
            var result = new List<object>();

            var lookupTypeKeys = lookupType.NaturalKeys().ToList();
            // Blank names between commas are dropped, so "OrderNo,,LineNo" reads two columns.
            var keyNames = stepMapping.FromProperty.Split(',').Where(o => !o.IsBlank()).ToArray();
            for (var i = 0; i < keyNames.Length; i++)
            {
                var value = row[keyNames[i]];
                // Values at positions whose natural key property is a string have trailing spaces
                // removed; a DBNull at such a position becomes an empty string.
                if (lookupTypeKeys.Count > i && lookupTypeKeys[i].PropertyType == typeof(string))
                {
                    value = value.ToString().TrimEnd();
                }

                result.Add(value);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Builds the natural key of a lookup target from the row, then replaces parent names with
        /// parent Ids through the type-specific resolvers below. modelObject is null when called
        /// during prefetch or natural key building. A resolver returning null makes the result
        /// null.
        /// </summary>
        protected virtual object[] GetLookupObjectKeyValues(Type lookupType, JobDefinitionStepFieldMap stepMapping, DataRow row, IBusinessObject modelObject)
        {
            var keys = this.GetLookupObjectKeyValues(lookupType, stepMapping, row);

            // A ParentId map resolves the parent named by the row's ParentTable column and returns
            // its Id directly.
            if (stepMapping.ToProperty.Equals("ParentId", StringComparison.OrdinalIgnoreCase))
            {
                return this.LookupParentId(keys, row);
            }

            if (lookupType == typeof(OrderLine))
            {
                keys = this.LookupOrderLine(keys);
            }
            else if (lookupType == typeof(ShipmentPackage))
            {
                keys = this.LookupShipmentPackage(keys);
            }
            else if (lookupType == typeof(AttributeValue))
            {
                // Pads the key array with null or truncates it, so the resolver below always
                // receives two parts.
                Array.Resize(ref keys, 2);

                // For InRiver attributes, we need to reverse the field maps before doing this lookup.
                if (stepMapping.JobDefinitionStep.JobDefinition.StandardJobName.ContainsCaseInsensitive("in river"))
                {
                    var inRiverValue = keys[0];
                    keys[0] = stepMapping.FromProperty.Replace("Product", string.Empty).Replace(",", string.Empty);
                    keys[1] = inRiverValue;
                }

                keys = this.LookupProductAttributeValue(keys);
            }
            else if (lookupType == typeof(StyleTraitValue))
            {
                if (modelObject is Product && keys.Length > 2)
                {
                    // For a Product target only the last two parts, trait name and value, are
                    // kept.
                    keys = keys.Skip(keys.Length - 2).ToArray();
                }

                // For InRiver attributes, we need to reverse the field maps before doing this lookup.
                if (stepMapping.JobDefinitionStep.JobDefinition.StandardJobName.ContainsCaseInsensitive("in river"))
                {
                    var inRiverValue = keys[0];
                    keys[0] = stepMapping.FromProperty.Replace("Variant", string.Empty).Replace(",", string.Empty);
                    keys[1] = inRiverValue;
                }

                keys = this.LookupStyleTraitValue(modelObject, keys);
            }
            else if (lookupType == typeof(StyleTrait))
            {
                // Pads or truncates to two parts, style class name and trait name.
                Array.Resize(ref keys, 2);
                keys = this.LookupStyleTrait(keys);
            }
            else if (lookupType == typeof(SystemListValue))
            {
                keys = this.LookupSystemListValue(keys);
            }
            else if (lookupType == typeof(State))
            {
                keys = this.LookupStateValue(keys);
            }
            else if (lookupType == typeof(ProductLine))
            {
                keys = this.LookupProductLineValue(keys);
            }
            else if (lookupType == typeof(WishList))
            {
                keys = this.LookupWishList(keys);
            }

            return keys;
        }

        /// <summary>Adds the child object.</summary>
        /// <param name="entityType">The entityType.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="childObject">The childObject.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        protected virtual void AddChildObject(Type entityType, object destination, object childObject, JobDefinitionStepFieldMap stepMapping)
        {
            var toProperty = stepMapping.ToProperty;

            // Case-insensitive property match; Add and Contains are found through reflection on
            // the property's declared type.
            var prop = entityType.GetProperty(toProperty, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
            var collection = prop.GetValue(destination, null);
            var addMethod = prop.PropertyType.GetMethod("Add");

            var containsMethod = prop.PropertyType.GetMethod("Contains");
            var containsObject = (bool)containsMethod.Invoke(collection, new[] { childObject });

            // Contains prevents adding the same child twice when the row is processed again, e.g.
            // during per-row reprocessing.
            if (!containsObject)
            {
                addMethod.Invoke(collection, new[] { childObject });
            }
        }

        /// <summary>Sets the property value from data row.</summary>
        /// <param name="source">The source.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="destination">The destination.</param>
        /// <param name="fromProperty">The fromProperty.</param>
        /// <param name="toProperty">The toProperty.</param>
        protected virtual void SetPropertyValueFromDataRow(DataRow source, Type entityType, object destination, string fromProperty, string toProperty)
        {
            // The raw column value, possibly DBNull, and the source time zone are handed to the
            // helper for conversion.
            FieldMapHelper.SetPropertyValue(entityType, destination, toProperty, source[fromProperty], this.TimeZone);
        }

        /// <summary>Override if you want to evaluate this step configuration when determining whether to create a new object.</summary>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="row">The row.</param>
        /// <returns>True if the new object should be created, false otherwise.</returns>
        protected virtual bool ShouldCreateNewObject(JobDefinitionStep jobDefinitionStep, DataRow row)
        {
            // Returns false when the step is limited to existing records, so rows without a
            // matching entity are skipped.
            return !jobDefinitionStep.OnlyUpdateExistingRecords;
        }

        /// <summary>Sets the ErpManaged value on the new product being created, so they're not deleted on the next catalog download.</summary>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="row">The row.</param>
        /// <param name="modelObject">The model object.</param>
        protected virtual void SetErpManaged(JobDefinitionStep jobDefinitionStep, DataRow row, IBusinessObject modelObject)
        {
            var product = modelObject as Product;
            if (product != null)
            {
                // Applied to every Product row, whether it already existed or is new.
                product.ErpManaged = true;
            }
        }

        /// <summary>Deletes the existing children records based on a configuration in the step.</summary>
        /// <param name="jobDefinitionStep">The jobDefinitionStep.</param>
        /// <param name="entityType">The entityType.</param>
        /// <param name="modelObject">The modelObject.</param>
        protected virtual void DeleteChildren(JobDefinitionStep jobDefinitionStep, Type entityType, IBusinessObject modelObject)
        {
            if (!jobDefinitionStep.DeleteChildren)
            {
                return;
            }

            var customPropertiesDeleted = true;
            // Only order history, invoice history and shipments have children removed; for these
            // the entity's custom properties are also deleted.
            if (entityType == typeof(OrderHistory))
            {
                var orderHistory = modelObject as OrderHistory;
                if (orderHistory == null)
                {
                    return;
                }

                // The lines are copied to a list first because the loop removes them from the
                // collection it would otherwise be iterating.
                var orderHistoryLines = orderHistory.OrderHistoryLines.ToList();
                var repository = this.GetUntypedRepository(typeof(OrderHistoryLine));
                foreach (var orderHistoryLine in orderHistoryLines)
                {
                    orderHistory.OrderHistoryLines.Remove(orderHistoryLine);
                    repository.DeleteAsBusinessObject(orderHistoryLine);
                }
            }
            else if (entityType == typeof(InvoiceHistory))
            {
                var invoiceHistory = modelObject as InvoiceHistory;
                if (invoiceHistory == null)
                {
                    return;
                }

                var invoiceHistoryLines = invoiceHistory.InvoiceHistoryLines.ToList();
                var repository = this.GetUntypedRepository(typeof(InvoiceHistoryLine));
                foreach (var invoiceHistoryLine in invoiceHistoryLines)
                {
                    invoiceHistory.InvoiceHistoryLines.Remove(invoiceHistoryLine);
                    repository.DeleteAsBusinessObject(invoiceHistoryLine);
                }
            }
            else if (entityType == typeof(Shipment))
            {
                var shipment = modelObject as Shipment;
                if (shipment == null)
                {
                    return;
                }

                var shipmentPackages = shipment.ShipmentPackages.ToList();
                var repository = this.GetUntypedRepository(typeof(ShipmentPackage));
                foreach (var shipmentPackage in shipmentPackages)
                {
                    shipment.ShipmentPackages.Remove(shipmentPackage);
                    repository.DeleteAsBusinessObject(shipmentPackage);
                }
            }
            else
            {
                customPropertiesDeleted = false;
            }

            if (customPropertiesDeleted)
            {
                this.DeleteCustomProperties(modelObject.Id);
            }
        }

        /// <summary>
        /// Deletes immediately through its own connection, outside the unit of work, so the delete
        /// stands even if the later save of the row fails; values mapped for this row are merged
        /// again at the next save.
        /// </summary>
        private void DeleteCustomProperties(Guid modelId)
        {
            using (var connection = this.DbConnectionFactory.CreateConnection())
            {
                using (var command = connection.CreateCommand())
                {
                    connection.Open();

                    command.CommandText = "DELETE FROM CustomProperty WHERE ParentId = @Id";
                    command.Parameters.Add(new SqlParameter("@Id", modelId));
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Gets the existing (if it exists) or a new (if it doesn't exist) Model Object based on the passed in key values.</summary>
        /// <param name="entityTypeName">The entityTypeName.</param>
        /// <param name="repository">The repository. </param>
        /// <param name="keyValues">The naturalKeyValues. </param>
        /// <param name="excludeCaching">The exclude Caching.</param>
        /// <returns>The BusinessObject and if it is New or not.</returns>
        protected virtual (bool IsNew, IBusinessObject BusinessObject) GetModelObject(string entityTypeName, IRepository repository, object[] keyValues, bool excludeCaching = true) => this.GetModelObject(entityTypeName, repository, keyValues, excludeCaching, true);

        /// <summary>Gets the existing (if it exists) or a new (if it doesn't exist) Model Object based on the passed in key values.</summary>
        /// <param name="entityTypeName">The entityTypeName.</param>
        /// <param name="repository">The repository. </param>
        /// <param name="keyValues">The naturalKeyValues. </param>
        /// <param name="excludeCaching">The exclude Caching.</param>
        /// <param name="shouldCreateNewObject">A flag indicating that we should create the object.</param>
        /// <returns>The BusinessObject and if it is New or not.</returns>
        protected virtual (bool IsNew, IBusinessObject BusinessObject) GetModelObject(string entityTypeName, IRepository repository, object[] keyValues, bool excludeCaching, bool shouldCreateNewObject)
        {
            // An empty or null key never matches an entity, and nothing is created here.
            if (keyValues == null || keyValues.Length == 0)
            {
                return (false, null);
            }

            // Exact repository types route to the get-or-create helpers using only the first key
            // part: a colon path for categories, a name for brands.
            if (repository.GetType() == typeof(CategoryRepository))
            {
                var webSiteCategoryName = keyValues[0].ToString();
                var categoryObject = this.GetOrCreateByWebSiteCategoryName(webSiteCategoryName, shouldCreateNewObject);
                return (categoryObject.IsNew, categoryObject.Category);
            }

            if (repository.GetType() == typeof(BrandRepository))
            {
                var vendorName = keyValues[0].ToString();
                var categoryObject = this.GetOrCreateBrandByName(vendorName, shouldCreateNewObject);
                return (categoryObject.IsNew, categoryObject.Brand);
            }

            // When any key part is an entity, all entity parts are replaced by their Ids. Example:
            // [customer, "A1"] becomes [customer Id, "A1"].
            for (var i = 0; i < keyValues.Length; i++)
            {
                if (!(keyValues[i] is IBusinessObject))
                {
                    continue;
                }

                keyValues = keyValues.Select(o => (o as IBusinessObject)?.Id ?? o).ToArray();
                break;
            }

            if (!this.SaveEachRow)
            {
                // In batch mode a prefetched or earlier row's entity is reused, which is how
                // several rows with one key update the same object.
                var key = this.GetProcessingCacheKey(entityTypeName, keyValues);
                if (this.ProcessingCache.TryGetValue(key, out IBusinessObject cachedModelObject))
                {
                    return (false, cachedModelObject);
                }
            }

            // Reports IsNew false even when nothing is found; the caller decides whether to
            // create.
            return (false, excludeCaching ? repository.GetByNaturalKeyAsBusinessObjectWithoutCaching(keyValues) : repository.GetByNaturalKeyAsBusinessObject(keyValues));
        }

        /// <summary>Gets an existing category based on the WebSiteCategoryName provided.</summary>
        /// <param name="webSiteCategoryName">The WebSiteName and subsequent categories,  colon delimited.</param>
        /// <returns>The Category and if it is New or not.</returns>
        protected virtual (bool IsNew, Category Category) GetOrCreateByWebSiteCategoryName(string webSiteCategoryName)
        {
            return this.GetOrCreateByWebSiteCategoryName(webSiteCategoryName, true);
        }

        /// <summary>Gets an existing category based on the WebSiteCategoryName provided.</summary>
        /// <param name="webSiteCategoryName">The WebSiteName and subsequent categories,  colon delimited.</param>
        /// <param name="shouldCreateNewObject">shouldCreateNewObject.</param>
        /// <returns>The Category and if it is New or not.</returns>
        /// <exception cref="System.Exception">The WebSiteName specified in WebSiteCategoryName does not exist.</exception>
        protected virtual (bool IsNew, Category Category) GetOrCreateByWebSiteCategoryName(string webSiteCategoryName, bool shouldCreateNewObject)
        {
            var isNew = false;
            var repository = this.CategoryRepository;
            // Needs at least a website name and a root category. Example: "Main:Tools:Drills"
            // selects website Main, root category Tools and its child Drills.
            if (webSiteCategoryName.Split(':').Length < 2)
            {
                throw new Exception("WebSiteCategoryName must be in the format of WebSiteName:ParentCategoryName:CategoryName etc for the Category structure.");
            }

            var categoryNames = webSiteCategoryName.Split(':');
            var webSiteName = categoryNames[0].Trim();
            var categoryName = categoryNames[1].Trim();

            var website = this.WebsiteRepository.GetByNaturalKey(webSiteName);
            if (website == null)
            {
                throw new Exception("The WebSiteName specified in WebSiteCategoryName does not exist.");
            }

            // Root categories are looked up with a null parent Id.
            var rootCategory = repository.GetByNaturalKey(website.Id, null, categoryName);
            if (rootCategory == null)
            {
                if (!shouldCreateNewObject)
                {
                    return (isNew, null);
                }

                rootCategory = repository.Create();
                rootCategory.Name = categoryName;
                rootCategory.UrlSegment = categoryName;
                rootCategory.ShortDescription = categoryName;
                rootCategory.WebsiteId = website.Id;
                rootCategory.ContentManager = this.ContentManagerRepository.Create();
                rootCategory.ContentManager.Name = "Category";
                repository.Insert(rootCategory);
                // Each created level is saved at once so the next level can be looked up under it.
                this.UnitOfWork.Save();
                isNew = true;
            }

            for (var i = 2; i < categoryNames.Length; i++)
            {
                // The parent is read again by Id on every level.
                var parentCategory = repository.Get(rootCategory.Id);
                categoryName = categoryNames[i].Trim();

                var childCategory = repository.GetByNaturalKey(website.Id, parentCategory.Id, categoryName);
                if (childCategory == null)
                {
                    if (!shouldCreateNewObject)
                    {
                        // Creation disallowed and a level is missing: the result is null even if
                        // earlier levels exist.
                        return (isNew, null);
                    }

                    childCategory = repository.Create();
                    childCategory.Name = categoryName;
                    childCategory.UrlSegment = categoryName;
                    childCategory.ShortDescription = categoryName;
                    childCategory.WebsiteId = website.Id;
                    childCategory.ParentId = parentCategory.Id;
                    childCategory.ContentManager = this.ContentManagerRepository.Create();
                    childCategory.ContentManager.Name = "Category";
                    repository.Insert(childCategory);
                    this.UnitOfWork.Save();
                    isNew = true;
                }

                rootCategory = childCategory;
            }

            // IsNew is true when any level on the path was created, not only the last.
            return (isNew, rootCategory);
        }

        /// <summary>
        /// Creates the brand when missing.
        /// </summary>
        internal virtual (bool IsNew, Brand Brand) GetOrCreateBrandByName(string vendorName)
        {
            return this.GetOrCreateBrandByName(vendorName, true);
        }

        /// <summary>
        /// Finds a brand by name, creating and saving it at once with a content manager when
        /// allowed. A blank name throws ArgumentException.
        /// </summary>
        internal virtual (bool IsNew, Brand Brand) GetOrCreateBrandByName(string vendorName, bool shouldCreateNewObject)
        {
            var isNew = false;

            if (string.IsNullOrWhiteSpace(vendorName))
            {
                throw new ArgumentException($"No brand name was provided.");
            }

            var brand = this.BrandRepository.GetByNaturalKey(vendorName);
            if (brand == null)
            {
                if (!shouldCreateNewObject)
                {
                    return (isNew, null);
                }

                var vendorNameUrlSegment = vendorName;
                if (vendorNameUrlSegment.Contains(' '))
                {
                    // Spaces become underscores in the URL segment, e.g. "Blue Line" gives
                    // "Blue_Line".
                    vendorNameUrlSegment = vendorNameUrlSegment.Replace(' ', '_');
                }
                
                brand = this.BrandRepository.Create();
                brand.Name = vendorName;
                brand.UrlSegment = vendorNameUrlSegment;
                brand.CreatedBy = "system";
                brand.CreatedOn = DateTimeOffset.Now;
                brand.ModifiedBy = "system";
                brand.ModifiedOn = DateTimeOffset.Now;
                brand.ContentManager = this.ContentManagerRepository.Create();
                brand.ContentManager.Name = "Brand";
                this.BrandRepository.Insert(brand);
                this.UnitOfWork.Save();
                isNew = true;
            }

            return (isNew, brand);
        }

        /// <summary>Gets all of the key values from the passed in data row per the step mappings.</summary>
        /// <param name="entityType">The entityType.</param>
        /// <param name="naturalKeys">The natural keys.</param>
        /// <param name="stepMappings">The stepMappings.</param>
        /// <param name="row">The row.</param>
        /// <returns>All of the key values from the passed in data row per the step mappings.</returns>
        [SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", MessageId = "0#", Justification = "Cannot use a jagged array, because that would allow for multiple 2 condition returns, one added for each different object that's being looked up.")]
        protected virtual object[] GetKeyValues(Type entityType, Collection<string> naturalKeys, IList<JobDefinitionStepFieldMap> stepMappings, DataRow row)
        {
            var keyValues = new List<object>();

            // Each natural key must have a map with exactly that target property name; First
            // throws InvalidOperationException when none does.
            foreach (var stepMapping in naturalKeys.Select(naturalKey => stepMappings.First(m => m.ToProperty.Equals(naturalKey))))
            {
                if (stepMapping.FieldType == IntegrationFieldType.Lookup.ToString())
                {
                    var lookupType = this.GetLookupObjectType(entityType, stepMapping);
                    var lookupKeyValues = this.GetLookupObjectKeyValues(lookupType, stepMapping, row, null);
                    if (!this.ValidateLookupObjectKeyValues(lookupType, lookupKeyValues))
                    {
                        // Blank lookup keys put null into the key; they are logged only when the
                        // map's empty value handling is Log.
                        if (stepMapping.EmptyValueHandling.EnumParse<EmptyValueHandlingType>() == EmptyValueHandlingType.Log)
                        {
                            this.LogMissingLookup(row, stepMapping, lookupKeyValues);
                        }

                        keyValues.Add(null);
                    }
                    else
                    {
                        var lookupObject = this.GetLookupObject(entityType, lookupType, lookupKeyValues);
                        if (lookupObject == null)
                        {
                            // A missing target is logged, which throws with Error handling;
                            // otherwise null goes into the key.
                            this.LogMissingLookup(row, stepMapping, lookupKeyValues);
                        }

                        keyValues.Add(lookupObject);
                    }
                }
                else
                {
                    // Null when the entity has no such property, in which case the value is kept
                    // as a string.
                    var naturalKeyType = entityType.GetProperty(stepMapping.ToProperty, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public)?.PropertyType;
                    switch (stepMapping.FieldType.EnumParse<IntegrationFieldType>())
                    {
                        case IntegrationFieldType.StaticValue:
                            this.SetKeyValue(keyValues, naturalKeyType, stepMapping.FromProperty);
                            break;
                        case IntegrationFieldType.SystemSetting:
                            var websiteId = this.UnitOfWork.GetRepository<IntegrationJob>().Get(this.IntegrationJobId).WebsiteId;
                            this.SetKeyValue(keyValues, naturalKeyType, SettingsGroupProvider.Current.GetValueByName(stepMapping.FromProperty, websiteId));
                            break;
                        case IntegrationFieldType.Field:
                            this.SetKeyValue(keyValues, naturalKeyType, row[stepMapping.FromProperty].ToString());
                            break;
                        default:
                            // Lookup maps are handled above; Content, ChildCollection and
                            // FieldTranslation maps cannot form a natural key.
                            throw new Exception("Only StaticValue, SystemSetting or Field mappings are valid for Key Value mappings.");
                    }
                }
            }

            return keyValues.ToArray();
        }

        /// <summary>
        /// Converts key text to the natural key property's type so it compares with stored values.
        /// Only DateTime, DateTimeOffset (nullable or not), decimal and int are converted; nullable
        /// DateTime, decimal and int keep the string.
        /// </summary>
        protected virtual void SetKeyValue(List<object> keyValues, Type propertyType, string value)
        {
            if (propertyType == typeof(DateTime))
            {
                keyValues.Add(Convert.ToDateTime(value));
            }
            else if (propertyType == typeof(DateTimeOffset) || propertyType == typeof(DateTimeOffset?))
            {
                // The text is read as a time in the source time zone and converted to server local
                // time, matching how SetCustomPropertyValue stores such values.
                var dateTimeOffset = (DateTimeOffset)TimeZoneInfo.ConvertTime(DateTime.Parse(value), this.TimeZone, TimeZoneInfo.Local);
                keyValues.Add(dateTimeOffset);
            }
            else if (propertyType == typeof(decimal))
            {
                keyValues.Add(Convert.ToDecimal(value));
            }
            else if (propertyType == typeof(int))
            {
                keyValues.Add(Convert.ToInt32(value));
            }
            else
            {
                keyValues.Add(value);
            }
        }

        protected virtual IRepository GetUntypedRepository(Type type)
        {
            // Not thread safe if thread entries happen on the same data table simultaneously, but will be corrected on read.
            if (this.RepositoryCache.ContainsKey(type))
            {
                return this.RepositoryCache[type];
            }

            // The first request for a type asks the unit of work; later requests return the stored
            // repository.
            this.RepositoryCache[type] = this.UnitOfWork.GetRepository(type);

            return this.RepositoryCache[type];
        }

        protected virtual object GetLookupObject(Type entityType, Type lookupType, object[] lookupObjectKeyValues)
        {
            // A target property that is not an entity, such as a Guid column, takes the first key
            // part itself as its value.
            if (!typeof(EntityBase).IsAssignableFrom(lookupType))
            {
                // This is an edge case, where someone wants to insert or update a primitive type that's based on a natural key lookup, such as a StyleClassID.  They may have created the natural key this way because the StyleClass table is reset daily.
                if (lookupObjectKeyValues == null)
                {
                    return null;
                }

                return lookupObjectKeyValues.FirstOrDefault();
            }

            // Only these types are read through the repository's caching path; all others bypass
            // it.
            var canCache = lookupType == typeof(AttributeValue) || lookupType == typeof(StyleTraitValue) || lookupType == typeof(Product) || lookupType == typeof(Customer) || lookupType == typeof(UserProfile);

            var processingCacheKey = this.GetProcessingCacheKey(lookupType.Name, lookupObjectKeyValues);
            // A cached null is returned as well, so a missing target is queried once per page.
            if (!this.SaveEachRow && this.ProcessingCache.TryGetValue(processingCacheKey, out IBusinessObject cachedModelObject))
            {
                return cachedModelObject;
            }

            var repository = this.GetUntypedRepository(lookupType);
            var newModelObject = this.GetModelObject(lookupType.Name, repository, lookupObjectKeyValues, !canCache).BusinessObject;
            if (!this.SaveEachRow)
            {
                // Add cannot collide because the TryGetValue above has just missed this key;
                // misses are stored too.
                this.ProcessingCache.Add(processingCacheKey, newModelObject);
            }

            return newModelObject;
        }

        /// <summary>Updates the TranslationProperty based on data provided.</summary>
        /// <param name="parentTable">The parent table.</param>
        /// <param name="parentId">The parent ID.</param>
        /// <param name="propertyName">The property being translated.</param>
        /// <param name="languageId">The language ID.</param>
        /// <param name="translatedValue">The translated value to use.</param>
        /// <param name="canOverwrite">A flag indicating if this can overwrite existing translations.</param>
        protected virtual void UpdateTranslationPropertyObject(string parentTable, Guid parentId, string propertyName, Guid languageId, string translatedValue, bool canOverwrite)
        {
            var repository = this.UnitOfWork.GetRepository<TranslationProperty>();

            var translationProperty = repository.GetByNaturalKey(languageId, parentTable, parentId, propertyName);

            // A new translation is always inserted; an existing one changes only when overwriting
            // is allowed.
            if (translationProperty == null)
            {
                translationProperty = new TranslationProperty
                {
                    LanguageId = languageId,
                    ParentId = parentId,
                    ParentTable = parentTable,
                    Name = propertyName,
                    TranslatedValue = translatedValue
                };

                repository.Insert(translationProperty);
            }
            else if (canOverwrite)
            {
                translationProperty.TranslatedValue = translatedValue;
            }
        }

        /// <summary>Gets the type of the lookup object.</summary>
        /// <param name="parentType">The parentType.</param>
        /// <param name="stepMapping">The stepMapping.</param>
        /// <returns>The lookup object type.</returns>
        protected virtual Type GetLookupObjectType(Type parentType, JobDefinitionStepFieldMap stepMapping)
        {
            // Case-insensitive property match on the parent type.
            var propertyInfo = parentType.GetProperty(stepMapping.ToProperty, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);

            if (propertyInfo == null)
            {
                throw new InvalidOperationException("Property " + stepMapping.ToProperty + " does not exist in the object type " + parentType.Name + ".");
            }

            var type = propertyInfo.PropertyType;
            // Only the ICollection generic interface is unwrapped, e.g. ICollection of
            // StyleTraitValue gives StyleTraitValue; other collection types are returned as
            // declared.
            if (type.Name == "ICollection`1")
            {
                type = type.GetGenericArguments()[0];
            }

            return type;
        }

        protected virtual object[] LookupParentId(object[] lookupObjectKeyValues, DataRow dataRow)
        {
            // The row must carry a ParentTable column naming the parent class; its repository is
            // found through the data provider.
            var parentType = dataRow["ParentTable"].ToString();
            var typeForClassName = this.UnitOfWork.DataProvider.GetTypeForClassName(parentType);
            var repository = this.GetUntypedRepository(typeForClassName);
            var parentObject = this.GetModelObject(parentType, repository, lookupObjectKeyValues).BusinessObject;
            return new object[] { parentObject.Id };
        }

        /// <summary>
        /// Turns [order number, line number, release number] into [order Id, line, release], with
        /// line and release converted to int. Any other count throws; an unknown order returns
        /// null.
        /// </summary>
        protected virtual object[] LookupOrderLine(object[] lookupObjectKeyValues)
        {
            var objects = new object[3];

            if (lookupObjectKeyValues.Length != 3)
            {
                throw new Exception("The field name must include the Order Number, Line Number, and Release Number in the From Mapping.");
            }

            var releaseNumber = Convert.ToInt32(lookupObjectKeyValues[2]);
            var lineNumber = Convert.ToInt32(lookupObjectKeyValues[1]);
            var orderNumber = lookupObjectKeyValues[0].ToString();
            var customerOrder = this.CustomerOrderRepository.GetByNaturalKey(orderNumber);
            if (customerOrder == null)
            {
                return null;
            }

            objects[0] = customerOrder.Id;
            objects[1] = lineNumber;
            objects[2] = releaseNumber;

            return objects;
        }

        /// <summary>
        /// Turns [shipment number, package number] into [shipment Id, package number]. Any other
        /// count throws; an unknown shipment returns null.
        /// </summary>
        protected virtual object[] LookupShipmentPackage(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the Shipment Number and Package Number in the From Mapping.");
            }

            var packageNumber = lookupObjectKeyValues[1].ToString();
            var shipmentNumber = lookupObjectKeyValues[0].ToString();
            var shipment = this.ShipmentRepository.GetByNaturalKey(shipmentNumber);
            if (shipment == null)
            {
                return null;
            }

            objects[0] = shipment.Id;
            objects[1] = packageNumber;

            return objects;
        }

        /// <summary>
        /// Turns [attribute type name, attribute value name] into [attribute type Id, value name].
        /// Any other count throws; an unknown attribute type returns null.
        /// </summary>
        protected virtual object[] LookupProductAttributeValue(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the AttributeType and the AttributeName in the From Mapping.");
            }

            var attributeTypeName = lookupObjectKeyValues[0].ToString();
            var attributeType = this.GetUntypedRepository(typeof(AttributeType)).GetByNaturalKeyAsBusinessObject(attributeTypeName);
            var attributeName = lookupObjectKeyValues[1].ToString();
            if (attributeType == null)
            {
                return null;
            }

            objects[0] = attributeType.Id;
            objects[1] = attributeName;

            return objects;
        }

        /// <summary>
        /// Turns trait name and value into [style trait Id, value name], taking the style class
        /// from the product's style parent or, for non-products, from the first of three key parts.
        /// Returns null when any step is missing.
        /// </summary>
        protected virtual object[] LookupStyleTraitValue(IBusinessObject modelObject, object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            StyleClass styleClass;

            var lookupObjectKeyValuesLength = lookupObjectKeyValues.Length;

            if (modelObject is Product product)
            {
                if (product.StyleParent?.Id == null)
                {
                    // The StyleParentId will not have been set yet, so skip this.
                    return null;
                }

                var parent = this.ProductRepository.Get(product.StyleParent.Id);
                if (parent == null)
                {
                    this.JobLogger.Warning($"The target Product {product.ErpNumber} for this StyleTraitValue does not have a StyleParent.");
                    return null;
                }

                styleClass = parent.StyleClass;
                if (styleClass == null)
                {
                    this.JobLogger.Warning($"The target Product StyleParent {parent.ErpNumber} for this StyleTraitValue does not have a StyleClass.");
                    return null;
                }
            }
            else if (lookupObjectKeyValues.Length == 3)
            {
                // If they set up 3 key values, they're implying that they want to use their own StyleClass.
                styleClass = this.StyleClassRepository.GetByNaturalKey(lookupObjectKeyValues[0]);
            }
            else
            {
                return null;
            }

            // Trait name and value are always the last two parts, whatever the key length.
            var styleTraitName = lookupObjectKeyValues[lookupObjectKeyValuesLength - 2].ToString();
            var styleTraitValueName = lookupObjectKeyValues[lookupObjectKeyValuesLength - 1].ToString();

            var styleTrait = this.StyleTraitRepository.GetByNaturalKey(styleClass.Id, styleTraitName);
            if (styleTrait == null)
            {
                this.JobLogger.Warning($"Unable to find StyleTrait {styleTraitName} under StyleClass {styleClass.Name}.");
                return null;
            }

            objects[0] = styleTrait.Id;
            objects[1] = styleTraitValueName;

            return objects;
        }

        /// <summary>
        /// Turns [style class name, trait name] into [style class Id, trait name]. Any other count
        /// throws; an unknown style class returns null.
        /// </summary>
        protected virtual object[] LookupStyleTrait(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the StyleClass and StyleTrait in the From Mapping.");
            }

            var styleClassName = lookupObjectKeyValues[0].ToString();
            var styleClass = this.StyleClassRepository.GetByNaturalKey(styleClassName);
            if (styleClass == null)
            {
                return null;
            }

            var styleTraitName = lookupObjectKeyValues[1].ToString();

            objects[0] = styleClass.Id;
            objects[1] = styleTraitName;

            return objects;
        }

        /// <summary>
        /// Turns [system list name, value name] into [system list Id, value name]. Any other count
        /// throws; an unknown list returns null.
        /// </summary>
        protected virtual object[] LookupSystemListValue(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the systemList and systemListValue names in the From Mapping.");
            }

            var systemListName = lookupObjectKeyValues[0].ToString();
            var systemList = this.SystemListRepository.GetByNaturalKey(systemListName);
            if (systemList == null)
            {
                return null;
            }

            var systemListValueName = lookupObjectKeyValues[1].ToString();

            objects[0] = systemList.Id;
            objects[1] = systemListValueName;

            return objects;
        }

        /// <summary>
        /// Takes the country code first and the state second, e.g. ["US", "TX"] becomes [country
        /// Id, "TX"]. Any other count throws; an unknown country returns null.
        /// </summary>
        protected virtual object[] LookupStateValue(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the state abbreviation and country ISO-2 code in the From Mapping.");
            }

            var stateName = lookupObjectKeyValues[1].ToString();
            var countryName = lookupObjectKeyValues[0].ToString();
            var country = this.CountryRepository.GetByNaturalKey(countryName);
            if (country == null)
            {
                return null;
            }

            objects[0] = country.Id;
            objects[1] = stateName;

            return objects;
        }

        /// <summary>
        /// Turns [brand name, product line name] into [brand Id, line name]. Any other count
        /// throws; an unknown brand returns null.
        /// </summary>
        protected virtual object[] LookupProductLineValue(object[] lookupObjectKeyValues)
        {
            var objects = new object[2];

            if (lookupObjectKeyValues.Length != 2)
            {
                throw new Exception("The field name must include the brand name and product line name in the From Mapping.");
            }

            var brandName = lookupObjectKeyValues[0].ToString();
            var brand = this.BrandRepository.GetByNaturalKey(brandName);
            if (brand == null)
            {
                return null;
            }

            var productLineName = lookupObjectKeyValues[1].ToString();

            objects[0] = brand.Id;
            objects[1] = productLineName;

            return objects;
        }

        /// <summary>
        /// Takes four parts, wish list name, user name, customer number and customer sequence, and
        /// returns three: the name, the user Id and the customer Id. A user or customer that is not
        /// found leaves a null Id.
        /// </summary>
        protected virtual object[] LookupWishList(object[] lookupObjectKeyValues)
        {
            var objects = new object[3];

            if (lookupObjectKeyValues.Length != 4)
            {
                throw new Exception("The field name must include the WishList Name, UserProfile UserName, Customer ErpNumber, and Customer ErpSequence in the From Mapping.");
            }

            var user = this.GetUntypedRepository(typeof(UserProfile)).GetByNaturalKeyAsBusinessObject(lookupObjectKeyValues[1].ToString());
            var customer = this.GetUntypedRepository(typeof(Customer)).GetByNaturalKeyAsBusinessObject(lookupObjectKeyValues[2].ToString(), lookupObjectKeyValues[3].ToString());

            objects[0] = lookupObjectKeyValues[0];
            objects[1] = user?.Id;
            objects[2] = customer?.Id;

            return objects;
        }

        /// <summary>Appends the passed in row to the message as XML.</summary>
        /// <param name="row">The row.</param>
        /// <param name="message">The message.</param>
        /// <returns>A message with the data row attached.</returns>
        protected virtual string AppendRowInError(DataRow row, string message)
        {
            // The row is imported into a clone of its table's schema so only this row is written
            // as XML.
            var dataSet = new DataSet("RowInError") { Tables = { row.Table.Clone() } };
            dataSet.Tables[0].ImportRow(row);
            using (var stringWriter = new StringWriter())
            {
                dataSet.Tables[0].WriteXml(stringWriter);
                message = string.Concat(message, Environment.NewLine, Environment.NewLine, stringWriter);
            }

            return message;
        }

        /// <summary>Gets a processing cache key based on the entity type name and key values provided.</summary>
        /// <param name="entityTypeName">The entity type name.</param>
        /// <param name="keyValues">The key values.</param>
        /// <returns>A processing cache key based on the entity type name and key values provided.</returns>
        protected virtual string GetProcessingCacheKey(string entityTypeName, object[] keyValues) => (entityTypeName + "-" + (keyValues != null ? keyValues.Aggregate(string.Empty, (current, keyValue) => current + ((current.IsBlank() ? string.Empty : "-") + (keyValue != null ? keyValue.ToString().TrimEnd() : string.Empty))) : null)).ToLowerInvariant() ?? "_null_";
    }
}
