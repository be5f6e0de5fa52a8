/*
 * Pushes query results into a remote DataConnect OData service, one job step at a time in
 * ascending Sequence order. For each step, Execute fetches query pages two at a time on background
 * threads. Each thread gets its own token and context, fills a DataSet and walks its rows, mapping
 * each onto an entity chosen by the step's ObjectName. Entities normally collect in a per-thread
 * list in UpsertEntities and are posted as one JSON upsert every 1000 rows. If that upsert fails,
 * the failed batch is replayed row by row through AddObject and SaveChanges, and batching resumes
 * at the next page break.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Extensions;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.Abstract;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;
using IdentityModel.Client;
using Jalnotec.Integration.WebService.Helpers;
using Microsoft.OData.Client;
using Newtonsoft.Json;
using Customer = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.Customer;
using CustomerLocation = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.CustomerLocation;
using OrderHeader = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.OrderHeader;
using OrderLine = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.OrderLine;
using Product = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.Product;
using Salesperson = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.Salesperson;
using Shipment = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.Shipment;
using ShipmentPackage = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.ShipmentPackage;
using ShipmentPackageLine = Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect.Client.Jalnotec.DataConnect.Entities.ShipmentPackageLine;
using Jalnotec.Integration.WebService.SystemSettings;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataConnect
{
    [DependencyName("DataConnect")]
    public class JobPostprocessorDataConnect : IJobPostprocessor, IDependency
    {
        /// <summary>
        /// Format string shared by the three object-name switches, which throw ArgumentException
        /// with this message for an unrecognised name.
        /// </summary>
        protected const string UnsupportedDataConnectEntityMessage = "No entity found with name = {0}";
        protected readonly DataConnectSettings DataConnectSettings;

        public IJobLogger JobLogger { get; set; }

        public IntegrationJob IntegrationJob { get; set; }

        // Example:  ConcurrentDictionary<ProcessingThread, ObjectList>
        protected readonly ConcurrentDictionary<int, IList<object>> UpsertEntities = new ConcurrentDictionary<int, IList<object>>();

        private const bool UseUpsert = true;
        /// <summary>
        /// Rows per upsert batch, and the size of the block that is backed up and replayed row by
        /// row when a batch fails.
        /// </summary>
        private const int ProcessingPageSize = 1000;
        /// <summary>
        /// Rows requested per query page; a page returning fewer rows than this counts as the last
        /// one.
        /// </summary>
        private const int SqlPageSize = 500000;

        public JobPostprocessorDataConnect(DataConnectSettings dataConnectSettings)
        {
            DataConnectSettings = dataConnectSettings;
        }

        public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
        {
            // Paging restarts at page 1 for every step, and the steps run one after another.
            foreach (JobDefinitionStep jobDefinitionStep in IntegrationJob.JobDefinition.JobDefinitionSteps.OrderBy(o => o.Sequence))
            {
                DataSet dataSet1;
                DataSet dataSet2;
                var page = 1;
                var rowsProcessed = 0;
                var stopWatch = Stopwatch.StartNew();
                // Each pass fetches two consecutive pages in parallel, for example pages 1 and 2,
                // then pages 3 and 4.
                do
                {
                    // A fresh DataSet per page keeps the tables of the two threads apart; the
                    // invariant locale keeps parsing the same on every machine.
                    dataSet1 = new DataSet { Locale = CultureInfo.InvariantCulture };
                    var template1Start = StartProcessingThread(jobDefinitionStep, dataSet1, page, cancellationToken);
                    page++;

                    dataSet2 = new DataSet { Locale = CultureInfo.InvariantCulture };
                    var template2Start = StartProcessingThread(jobDefinitionStep, dataSet2, page, cancellationToken);
                    page++;

                    // Both workers must finish before their row counts are read, since each fills
                    // its DataSet on its own thread.
                    template1Start.Join();
                    template2Start.Join();

                    // Worker threads catch and only log their exceptions, including cancellation
                    // and threshold exceptions, so both conditions are checked again here to stop
                    // the job on the calling thread.
                    cancellationToken.ThrowIfCancellationRequested();
                    if (JobLogger.ThresholdReached())
                    {
                        throw new LoggingThresholdReachedException();
                    }

                    rowsProcessed += GetFirstTableRowCount(dataSet1) + GetFirstTableRowCount(dataSet2);
                    JobLogger.Info($"Total Rows Processed: {rowsProcessed} in {stopWatch.Elapsed.TotalMinutes} minutes");
                } while (GetFirstTableRowCount(dataSet1) >= SqlPageSize && GetFirstTableRowCount(dataSet2) >= SqlPageSize);
            }
        }

        private static int GetFirstTableRowCount(DataSet dataSet)
        {
            // Treats a DataSet with no tables as empty instead of throwing.
            return dataSet.Tables.Count > 0 ? dataSet.Tables[0].Rows.Count : 0;
        }

        protected virtual Thread StartProcessingThread(JobDefinitionStep jobDefinitionStep, DataSet dataSet, int page, CancellationToken cancellationToken)
        {
            // Any exception in the worker is logged here and never reaches Execute.
            var processingThread = new Thread(() =>
            {
                try
                {
                    // Each thread builds its own context, and so requests its own access token,
                    // because the context is not shared between threads.
                    var dataConnectContext = GetDataConnectContext();

                    // Fills the supplied DataSet with this page of the step's query; the first
                    // table is processed next.
                    PostprocessorQueryHelper.GetBraretiaDataSet(IntegrationJob, jobDefinitionStep, JobLogger, page, SqlPageSize, dataSet);
                    // Creates this thread's batch list before any row is processed, because
                    // AddObjectToContext and SubmitChangesToDataConnect index UpsertEntities by
                    // the current thread id.
                    UpsertEntities.TryAdd(Thread.CurrentThread.ManagedThreadId, new List<object>());
                    ProcessDataTable(jobDefinitionStep, dataSet.Tables[0], cancellationToken, dataConnectContext);
                    // Drops this thread's entry once its table has been processed.
                    UpsertEntities.TryRemove(Thread.CurrentThread.ManagedThreadId, out var upsertEntities);
                }
                catch (Exception ex)
                {
                    JobLogger.Error(ExceptionMessageHelper.GetFullErrorMessage(ex));
                }
            });
            // Marked as a background thread, so it will not keep the process alive on its own.
            processingThread.IsBackground = true;
            processingThread.Start();
            return processingThread;
        }

        protected virtual void ProcessDataTable(JobDefinitionStep jobDefinitionStep, DataTable dataTable, CancellationToken cancellationToken, DataConnectContext dataConnectContext)
        {
            var processedCount = 0;
            var totalRecordCount = dataTable.Rows.Count;
            JobLogger.Info($"Starting processing for {totalRecordCount} records.", jobDefinitionStep);

            var saveEachRow = false;

            // processedCount can move backwards when ProcessPageBreak rewinds over a failed batch,
            // so the loop runs until the position reaches the row count, not just once per row.
            while (processedCount < totalRecordCount)
            {
                // The logging threshold is checked on every tenth row, including the first.
                if (processedCount % 10 == 0 && JobLogger.ThresholdReached())
                {
                    throw new LoggingThresholdReachedException();
                }
                if (cancellationToken.IsCancellationRequested)
                {
                    cancellationToken.ThrowIfCancellationRequested();
                }

                var dataRow = dataTable.Rows[processedCount];
                ProcessDataRow(jobDefinitionStep, dataRow, processedCount, dataConnectContext, saveEachRow);

                processedCount++;

                // A page break falls every 1000 rows and at the last row, so a final partial batch
                // is also submitted. For example, 2500 rows give breaks at 1000, 2000 and 2500.
                if (processedCount % ProcessingPageSize == 0 || processedCount == totalRecordCount)
                {
                    // The returned position and mode replace the loop's own values, which may
                    // rewind the loop and switch it into per-row saving.
                    var pageBreakResult = ProcessPageBreak(jobDefinitionStep, totalRecordCount, processedCount, dataConnectContext, saveEachRow);
                    processedCount = pageBreakResult.Item1;
                    saveEachRow = pageBreakResult.Item2;
                }
            }
        }

        /// <summary>
        /// Returns the row position to continue from and whether the rows that follow are to be
        /// saved one at a time.
        /// </summary>
        protected virtual Tuple<int, bool> ProcessPageBreak(JobDefinitionStep jobDefinitionStep, int totalRecordCount, int processedCount, DataConnectContext dataConnectContext, bool saveEachRow)
        {
            try
            {
                // If savEachRow is true we are post-batch error processing.
                if (saveEachRow) // previously batch save error occured.
                {
                    // In per-row mode each row was already saved in ProcessDataRow and nothing is
                    // batched, so reaching a break just restores batch mode.
                    saveEachRow = false; // returning to normal
                }
                else
                {
                    SubmitChangesToDataConnect(jobDefinitionStep, dataConnectContext, saveEachRow);
                }

                JobLogger.Info($"Processed {processedCount} of {totalRecordCount} records.", jobDefinitionStep);
            }
            catch (Exception ex)
            {
                // Determine the number of records in error.
                var rowsInError = processedCount % ProcessingPageSize == 0 ? ProcessingPageSize : processedCount % ProcessingPageSize;

                var errors = ExceptionMessageHelper.GetFullErrorMessage(ex);
                JobLogger.Info($"There was a problem {errors} saving rows {processedCount - rowsInError} to {processedCount}.  Reprocessing each record in batch.", jobDefinitionStep);

                //Back up the processingCount to account for the batch of rows in error.
                processedCount -= rowsInError;

                //Remove any entities this batch that have already been added so that they are not processed in conjunction with the processing of each row individually.
                if (UpsertEntities.ContainsKey(Thread.CurrentThread.ManagedThreadId))
                {
                    // Empties the failed batch so its entities are not sent again alongside the
                    // row-by-row replay.
                    UpsertEntities[Thread.CurrentThread.ManagedThreadId].Clear();
                }

                saveEachRow = true; //Process the data one row at a time to determine existance of specific row error.
                return new Tuple<int, bool>(processedCount, saveEachRow);
            }

            return new Tuple<int, bool>(processedCount, saveEachRow);
        }

        /// <summary>
        /// In batch mode this only adds the row's entity to the thread's list; in per-row mode it
        /// also saves the row at once.
        /// </summary>
        protected virtual void ProcessDataRow(JobDefinitionStep jobDefinitionStep, DataRow dataRow, int rowNumber, DataConnectContext dataConnectContext, bool saveEachRow)
        {
            AddObjectToContext(jobDefinitionStep, dataRow, dataConnectContext, saveEachRow);

            if (saveEachRow)
            {
                var message = string.Empty;

                // Tries each row's save up to three times, stopping at the first success.
                for (var retriesAttempted = 0; retriesAttempted < 3; retriesAttempted++)
                {
                    try
                    {
                        SubmitChangesToDataConnect(jobDefinitionStep, dataConnectContext, saveEachRow);
                        break;
                    }
                    catch (Exception ex)
                    {
                        message += ExceptionMessageHelper.GetFullErrorMessage(ex);
                        continue;
                    }
                    finally
                    {
                        // Runs after every attempt, including the one that breaks out. Once any
                        // attempt has failed, the collected message gets the row number prefix,
                        // then AppendRowInError, and is logged as an error.
                        if (message != string.Empty)
                        {
                            message = $"Row {rowNumber} threw exception: {message}";
                            message = this.AppendRowInError(dataRow, message);
                            JobLogger.Error(message, jobDefinitionStep);
                        }
                    }
                }

                // Detaches entities still in Added state, such as a row whose saves all failed, so
                // the next row's SaveChanges does not send them again.
                foreach (var descriptor in dataConnectContext.Entities.Where(e => e.State == EntityStates.Added).ToList())
                {
                    dataConnectContext.Detach(descriptor.Entity);
                }
            }
        }

        protected virtual void SetDefaultValues(object entity, Type entityType)
        {
            // Blanks every readable, writable string property before the columns are mapped, so
            // any string property without a matching column is sent as empty rather than null.
            var propertiesToSetEmpty = entityType.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanRead && p.CanWrite);
            foreach (var property in propertiesToSetEmpty)
            {
                property.SetValue(entity, string.Empty, null);
            }

            // Also resets uuid to an empty Guid, unless a column of that name overwrites it
            // afterwards.
            FieldMapHelper.SetPropertyValue(entityType, entity, "uuid", Guid.Empty, null);
        }

        /// <summary>
        /// Matches the step's object name case-insensitively to a new entity instance. This switch,
        /// GetEntitySetName and SubmitUpsertEntities must list the same names, or a supported
        /// entity fails in one of the paths.
        /// </summary>
        protected virtual object GetDataConnectEntity(string objectName)
        {
            switch (objectName.ToLower())
            {
                case "salesperson":
                    return new Salesperson();
                case "customer":
                    return new Customer();
                case "customerlocation":
                    return new CustomerLocation();
                case "orderheader":
                    return new OrderHeader();
                case "orderline":
                    return new OrderLine();
                case "product":
                    return new Product();
                case "shipment":
                    return new Shipment();
                case "shipmentpackage":
                    return new ShipmentPackage();
                case "shipmentpackageline":
                    return new ShipmentPackageLine();
                default:
                    throw new ArgumentException(string.Format(UnsupportedDataConnectEntityMessage, objectName));
            }
        }

        /// <summary>
        /// Entity set used by AddObject in per-row mode; an unknown name throws, just as in
        /// GetDataConnectEntity.
        /// </summary>
        protected virtual string GetEntitySetName(string objectName)
        {
            switch (objectName.ToLower())
            {
                case "salesperson":
                    return "salespersons";
                case "customer":
                    return "customers";
                case "customerlocation":
                    return "customerlocations";
                case "orderheader":
                    return "orderheaders";
                case "orderline":
                    return "orderlines";
                case "product":
                    return "products";
                case "shipment":
                    return "shipments";
                case "shipmentpackage":
                    return "shipmentpackages";
                case "shipmentpackageline":
                    return "shipmentpackagelines";
                default:
                    throw new ArgumentException(string.Format(UnsupportedDataConnectEntityMessage, objectName));
            }
        }

        protected virtual DataConnectContext GetDataConnectContext()
        {
            // Uses the client-credentials flow against the service's token endpoint with the
            // configured client id and secret.
            var tokenClient = new TokenClient(
                 $"{DataConnectSettings.Uri}/identity/connect/token",
                 DataConnectSettings.ClientId,
                 DataConnectSettings.ClientSecret);
            // Blocks on the token request. A failure here throws inside the worker thread and is
            // logged there.
            var tokenResponse = tokenClient.RequestClientCredentialsAsync("data_connect_api").Result;

            var dataConnectContext = new DataConnectContext(new Uri($"{DataConnectSettings.Uri}/api/v1"));
            // The token response is captured once, so every request made through this context
            // sends the same Authorization header.
            dataConnectContext.SendingRequest2 += (object o, SendingRequest2EventArgs p) => ContextSendingRequest2(o, p, tokenResponse);

            return dataConnectContext;
        }

        protected virtual void ContextSendingRequest2(object sender, SendingRequest2EventArgs eventArgs, TokenResponse response)
        {
            // Builds the header from the token type and the access token joined by a space, for
            // example "Bearer" followed by the token.
            eventArgs.RequestMessage.SetHeader("Authorization", response.TokenType + " " + response.AccessToken);
        }

        protected virtual void AddObjectToContext(JobDefinitionStep jobDefinitionStep, DataRow dataRow, DataConnect.Client.Jalnotec.DataConnectContext dataConnectContext, bool saveEachRow)
        {
            // A new entity is created for every row, so no state carries over between rows.
            var entity = GetDataConnectEntity(jobDefinitionStep.ObjectName);
            var entityType = entity.GetType().GetEntityType();
            SetDefaultValues(entity, entityType);

            // import data from dataRow (query results) into entity to load.
            foreach (DataColumn column in dataRow.Table.Columns)
            {
                // Copies each query column into the entity property of the same name through
                // FieldMapHelper.
                FieldMapHelper.SetPropertyValue(entityType, entity, column.ColumnName, dataRow[column], null);
            }

            // In per-row mode the context tracks the entity for SaveChanges. Otherwise it is only
            // added to this thread's batch list and sent later as JSON.
            if (saveEachRow)
            {
                // This list must match the names of the endpoints in the service context class (e.g. /inventoryLocaions).
                var entitySetName = GetEntitySetName(jobDefinitionStep.ObjectName);
                dataConnectContext.AddObject(entitySetName, entity);
            }
            else
            {
                UpsertEntities[Thread.CurrentThread.ManagedThreadId].Add(entity);
            }
        }

        /// <summary>
        /// The mode decides the path: in per-row mode SaveChanges sends what the context tracks,
        /// and in batch mode this thread's list is posted as one upsert.
        /// </summary>
        protected virtual void SubmitChangesToDataConnect(JobDefinitionStep jobDefinitionStep, DataConnectContext dataConnectContext, bool saveEachRow)
        {
            if (saveEachRow)
            {
                dataConnectContext.SaveChanges();
            }
            else
            {
                SubmitUpsertEntities(jobDefinitionStep.ObjectName, dataConnectContext);
                // Runs only after a successful upsert. When the upsert throws, the list stays full
                // and ProcessPageBreak clears it.
                UpsertEntities[Thread.CurrentThread.ManagedThreadId].Clear();
            }
        }

        protected virtual void SubmitUpsertEntities(string objectName, DataConnectContext dataConnectContext)
        {
            try
            {
                // Serializes the whole batch into one JSON array sent in a single upsert call;
                // GetValue runs the call and waits for it.
                var json = JsonConvert.SerializeObject(UpsertEntities[Thread.CurrentThread.ManagedThreadId].ToArray());
                switch (objectName.ToLower())
                {
                    case "customer":
                        dataConnectContext.Customers.UpsertEntities(json).GetValue();
                        break;
                    case "customerlocation":
                        dataConnectContext.Customerlocations.UpsertEntities(json).GetValue();
                        break;
                    case "orderheader":
                        dataConnectContext.Orderheaders.UpsertEntities(json).GetValue();
                        break;
                    case "orderline":
                        dataConnectContext.Orderlines.UpsertEntities(json).GetValue();
                        break;
                    case "product":
                        dataConnectContext.Products.UpsertEntities(json).GetValue();
                        break;
                    case "salesperson":
                        dataConnectContext.Salespersons.UpsertEntities(json).GetValue();
                        break;
                    case "shipment":
                        dataConnectContext.Shipments.UpsertEntities(json).GetValue();
                        break;
                    case "shipmentpackage":
                        dataConnectContext.Shipmentpackages.UpsertEntities(json).GetValue();
                        break;
                    case "shipmentpackageline":
                        dataConnectContext.Shipmentpackagelines.UpsertEntities(json).GetValue();
                        break;
                    default:
                        throw new ArgumentException(string.Format(UnsupportedDataConnectEntityMessage, objectName));
                }
            }
            catch (Exception ex)
            {
                // Logs the failure and rethrows so that ProcessPageBreak can rewind the batch and
                // replay it row by row.
                JobLogger.Error($"BatchUpsertError posting to DataConnect: {ExceptionMessageHelper.GetFullErrorMessage(ex)}");
                //Throw the original exception to preserve the original stack trace.
                throw;
            }
        }

        public void Cancel()
        {
        }
    }
}
