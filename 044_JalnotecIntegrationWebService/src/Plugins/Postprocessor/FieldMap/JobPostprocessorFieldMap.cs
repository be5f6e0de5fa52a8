/*
 * Copies the data tables that an integration processor returns into domain entities, one job
 * definition step at a time, ordered by Sequence. Steps whose object name is "dataset" are
 * remapped into in-memory tables and merged into the job's XML ResultData. Other steps resolve an
 * entity type and its natural-key mappings, then split the rows across worker threads that each
 * call IDataTableService.ProcessDataTable. After that the delete processor runs, using a
 * record-tracking table that exists only for the duration of the step. The single unit of work is
 * saved after each step.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Data;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.ExceptionServices;
	using System.Threading;
	
	using Jalnotec.Common.Dependencies;
	using Jalnotec.Common.Helpers;
	using Jalnotec.Core.Context;
	using Jalnotec.Core.Interfaces;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Data.Entities;
	using Jalnotec.Integration.WebService.Interfaces;
	using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;
	using Jalnotec.Integration.WebService.SystemSettings;

	[DependencyName("FieldMap")]
	public class JobPostprocessorFieldMap : IJobPostprocessor, IDependency
	{
		/// <summary>
		/// A table with fewer rows than this is always transcribed on one thread.
		/// </summary>
		protected const int MinimumRowCountForThreading = 1000;

		protected readonly IDataTableService DataTableService;
		protected readonly IDeleteProcessor DeleteProcessor;
		protected readonly IUnitOfWork UnitOfWork;
		protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;

		public JobPostprocessorFieldMap(
			IUnitOfWorkFactory unitOfWorkFactory,
			IDeleteProcessor deleteProcessor,
			IDataTableService dataTableService,
			IntegrationGeneralSettings integrationGeneralSettings)
		{
			this.DeleteProcessor = deleteProcessor;
			this.DataTableService = dataTableService;
			// The unit of work is taken once here, so every step and every Save call shares it.
			this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
			this.IntegrationGeneralSettings = integrationGeneralSettings;
		}

		public IJobLogger JobLogger { get; set; }
		
		public IntegrationJob IntegrationJob { get; set; }
		
		public virtual void Execute(DataSet dataSet, CancellationToken cancellationToken)
		{
			// Only LoggingThresholdReachedException leaves this loop. Any other exception is
			// logged and stops all remaining steps without being rethrown.
			foreach (var jobStep in IntegrationJob.JobDefinition.JobDefinitionSteps.OrderBy(s => s.Sequence))
			{
				try { this.ProcessJobDefinitionStep(jobStep, dataSet, cancellationToken); }
				catch (LoggingThresholdReachedException) { throw; }
				catch (Exception ex)
				{
					this.JobLogger.Error("Aborting post processing due to exception: " + ex.Message, jobStep);
					return;
				}
			}
		}

		protected virtual void ProcessJobDefinitionStep(JobDefinitionStep jobDefinitionStep, DataSet dataSet, CancellationToken cancellationToken)
		{
			var jobStep = jobDefinitionStep;
			var objectName = jobStep.ObjectName;
			
			// when results come back and get serialized the unique records in number order, hence adding the jobsteps sequence
			var incomingDataTableName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", jobStep.Sequence, jobStep.ObjectName);

			// The name is compared case-insensitively, and such steps skip transcription and
			// deletion entirely.
			if (objectName.EqualsIgnoreCase("dataset"))
			{
				this.MapInToDataSet(jobStep, dataSet, incomingDataTableName);
				this.UnitOfWork.Save();
				return;
			}

			// A missing table is logged and skipped rather than treated as an error. With Sequence
			// 2 and ObjectName "Product", the table looked up is "2Product".
			if (!dataSet.Tables.Contains(incomingDataTableName))
			{
				this.JobLogger.Info("Unable to find the " + incomingDataTableName + " table in the dataset returned from the Integration Processor.  Skipping this step.", jobDefinitionStep);
				return;
			}

			var dataTable = dataSet.Tables[incomingDataTableName];

			var modelType = this.GetModelType(objectName);
			if (modelType == null) throw new ArgumentException("Invalid Target Object (" + objectName + ") found.");

			var naturalKeys = this.GetNaturalKeys(jobStep.JobDefinitionStepFieldMaps, modelType);
			if (naturalKeys == null || naturalKeys.Count == 0) throw new ArgumentException("Target Object (" + objectName + ") has no natural keys.");

			// This outer service owns the tracking table. It creates the table before any thread
			// starts, and the finally block drops it even when transcription throws.
			using (var processedRecordService = this.CreateProcessedRecordService(jobStep))
			{
				this.JobLogger.Info($"Starting transcription for {dataTable.Rows.Count} rows.", jobStep);
				processedRecordService.CreateRecordTrackingTable();

				try
				{
					this.TranscribeData(cancellationToken, dataTable, jobStep, naturalKeys, modelType);
					// On cancellation, the delete processor and the final Save are skipped. The
					// tracking table is still dropped.
					if (cancellationToken.IsCancellationRequested) return;

					if (this.JobLogger.ThresholdReached()) throw new LoggingThresholdReachedException();

					// Errors from the delete processor are logged and swallowed, so the step still
					// finishes and saves. Only the threshold exception propagates.
					try { this.DeleteProcessor.Execute(IntegrationJob, jobStep, processedRecordService, modelType, dataTable, this.JobLogger); }
					catch (LoggingThresholdReachedException) { throw; }
					catch (Exception ex)
					{
						string fullMessage = ExceptionMessageHelper.GetFullErrorMessage(ex);
						this.JobLogger.Error("Unhandled exception occured: " + fullMessage + ".", jobStep);
					}
				}
				finally
				{
					processedRecordService.DropRecordTrackingTable();
				}
			}

			this.JobLogger.Info("Finished transcribing data.", jobStep);
			this.UnitOfWork.Save();
		}

		/// <summary>
		/// Splits the table into consecutive pages of Rows.Count / numThreads rows and gives each
		/// page its own thread. It waits for all threads, then rethrows a stored worker exception
		/// unless cancellation was requested. With 2500 rows and 3 threads, pages of 833 start at
		/// 0, 833 and 1666, and a fourth thread gets the single leftover row. An empty table starts
		/// no threads.
		/// </summary>
		protected virtual void TranscribeData(CancellationToken cancellationToken, DataTable table, JobDefinitionStep integrationJobStep, Collection<string> naturalKeys, Type modelType)
		{
			var numThreads = this.GetNumberOfThreads(table, integrationJobStep);

			var currentPos = 0;

			var pageSize = table.Rows.Count / numThreads;

			List<Thread> threads = new List<Thread>();
			Exception threadException = null;

			var threadCount = 0;
			while (currentPos < table.Rows.Count)
			{
				threadCount++;

				// The last page is trimmed so that Skip/Take never reads past the end of the
				// table.
				if (currentPos + pageSize > table.Rows.Count)
				{
					// if it is not an even split of the data, then adjust the rows that should be processed per iteration
					pageSize = table.Rows.Count - currentPos;
				}

				// These copies are taken per iteration because the lambda would otherwise see
				// later values of currentPos and pageSize, which are declared outside the loop.
				var insideThreadCount = threadCount;
				var insideStartRow = currentPos;
				var insidePageSize = pageSize;

				// When one page covers every row, the original table is passed without copying.
				// Otherwise the page is copied into a new table, which loses the name, so the name
				// is restored on the next line.
				var tableSplit = pageSize == table.Rows.Count
					? table
					: table.AsEnumerable().Skip(currentPos).Take(pageSize).CopyToDataTable();

				tableSplit.TableName = table.TableName;

				// pass current context (this contains user) to new threads because the parent context is the admin context
				var userProfile = SiteContext.Current?.UserProfileDto;

				var thread = new Thread(() =>
				{
					try
					{
						// Each thread gets its own site context copied from the current one,
						// carrying the user profile captured before the thread started.
						SiteContext.SetSiteContext(new SiteContextDto(SiteContext.Current)
						{
							UserProfileDto = userProfile
						});

						// need a new data table service to be used by the thread
						var dataTableService = DependencyLocator.Current.GetInstance<IDataTableService>();

						// Each worker builds its own processed-record service for the same step.
						// The tracking table itself is created and dropped by the caller.
						using (var processedRecordService = this.CreateProcessedRecordService(integrationJobStep))
						{
							dataTableService.ProcessDataTable(
								insideThreadCount,
								integrationJobStep,
								naturalKeys,
								modelType,
								tableSplit,
								insideStartRow,
								insidePageSize,
								processedRecordService,
								this.IntegrationJob.Id,
								cancellationToken);
						}
					}
					catch (Exception ex)
					{
						// keep the exception so the calling thread can raise it after all pages finish.
						threadException = ex;
					}
				});
				thread.Start();
				threads.Add(thread);

				currentPos = currentPos + pageSize;
			}

			foreach (var thread in threads)
			{
				thread.Join();
			}

			if (threadException != null && !cancellationToken.IsCancellationRequested)
			{
				// Rethrowing through ExceptionDispatchInfo keeps the worker's original stack
				// trace.
				ExceptionDispatchInfo.Capture(threadException).Throw();
			}
		}

		/// <summary>
		/// Uses the configured RefreshNumberOfThreads unless the table is below
		/// MinimumRowCountForThreading or the job uses delta datasets. In either of those cases the
		/// result is 1.
		/// </summary>
		protected virtual int GetNumberOfThreads(DataTable table, JobDefinitionStep integrationJobStep)
		{
			var numberOfThreads = this.IntegrationGeneralSettings.RefreshNumberOfThreads;
			if (table.Rows.Count < MinimumRowCountForThreading)
			{
				this.JobLogger.Info($"Setting thread count to 1 because row count doesn't meet threshold ({MinimumRowCountForThreading}) for multi-threading.", integrationJobStep);
				numberOfThreads = 1;
			}
			else if (this.IntegrationJob.JobDefinition.UseDeltaDataSet)
			{
				this.JobLogger.Info("Setting thread count to 1 because this job uses delta datasets.", integrationJobStep);
				numberOfThreads = 1;
			}
			else
			{
				this.JobLogger.Debug($"Using {numberOfThreads} threads to transcribe data.", integrationJobStep);
			}

			return numberOfThreads;
		}

		public void Cancel()
		{
			
		}
		protected virtual IProcessedRecordService CreateProcessedRecordService(JobDefinitionStep integrationJobStep)
		{
			// With the AutoDisable delete action no records are tracked. Otherwise tracking is
			// keyed by job number, step sequence and job definition name.
			return integrationJobStep.DeleteAction == Enums.DeleteAction.AutoDisable.ToString()
				? (IProcessedRecordService)new NullProcessedRecordService()
				: new ProcessedRecordService(this.IntegrationJob.JobNumber
						,integrationJobStep.Sequence
						, this.IntegrationJob.JobDefinition.Name);
		}

		/// <summary>
		/// Maps FromProperty values, either "Column" or "{Table}.Column", to ToProperty values of
		/// the form "Table.Field". Each source row produces one new row per target table. The
		/// resulting tables are merged into the job's existing ResultData, and the XML is written
		/// back.
		/// </summary>
		protected virtual void MapInToDataSet(JobDefinitionStep jobStep, DataSet dataSet, string dataTableName)
		{
			// in memory dataset will contain all tables with maps from multiple to1 relationships
			var inMemoryDataSet = new DataSet();
			var mappings = jobStep.JobDefinitionStepFieldMaps;

			var fromTableNames = mappings.Select(m => m.FromProperty).Distinct().ToList();
			// If any map names a source table, maps without a dot fall back to dataTableName. If
			// none do, only dataTableName is read.
			if (fromTableNames.Any(f => f.Contains(".")))
				fromTableNames = mappings.Select(m => m.FromProperty.Contains(".") ? m.FromProperty.Split('.').First()
					.Replace("{", string.Empty).Replace("}", string.Empty) : dataTableName).Distinct().ToList();
			else
				fromTableNames = new List<string> { dataTableName };

			// Target tables are built from the first segment of ToProperty, with one string column
			// per mapped field.
			var toTableNames = mappings.Select(m => m.ToProperty.Split('.').First()).Distinct().ToList();
			foreach (var toTableName in toTableNames)
			{
				var toFieldNames = mappings
					.Where(m => m.ToProperty.Split('.').First().EqualsIgnoreCase(toTableName))
					.Select(m => m.ToProperty.Split('.')[1])
					.ToList();

				// generate the structure of the tables
				var toTable = new DataTable(toTableName);
				toFieldNames.ForEach(c => { toTable.Columns.Add(c); });

				inMemoryDataSet.Tables.Add(toTable);
			}

			this.JobLogger.Debug("Mapping from Tables: " + string.Join(",", fromTableNames) + " to Tables: " + string.Join(",", toTableNames) + ".", jobStep);

			foreach (var fromTableName in fromTableNames)
			{
				this.JobLogger.Debug($"Processing FromTableName {fromTableName} Rows {dataSet.Tables[fromTableName].Rows.Count}.", jobStep);

				foreach (DataRow row in dataSet.Tables[fromTableName].Rows)
				{
					// create a collection of new rows so there will be 1 row per To Table
					var toRows = new Dictionary<string, DataRow>();
					foreach (DataColumn column in row.Table.Columns)
					{
						// Columns of the step's own table are matched by bare name. Columns of
						// other tables are matched as "Table.Column", with braces removed from
						// FromProperty before a case-insensitive compare.
						var jalnotecFromField = fromTableName.Equals(dataTableName) ? column.ColumnName : fromTableName + "." + column.ColumnName;
						var fieldMaps = mappings.Where(m => m.FromProperty.Replace("{", string.Empty).Replace("}", string.Empty).EqualsIgnoreCase(jalnotecFromField)).ToList();
						foreach (var fieldMap in fieldMaps)
						{
							var tableName = fieldMap.ToProperty.Split('.').First();
							var fieldName = fieldMap.ToProperty.Split('.')[1];

							DataRow nextRow;
							// Several source columns can fill the same target row, so rows are
							// cached per table name and added only after every column has been
							// visited.
							if (toRows.ContainsKey(tableName))
							{
								nextRow = toRows[tableName];
							}
							else
							{
								nextRow = inMemoryDataSet.Tables[tableName].NewRow();
								toRows.Add(tableName, nextRow);
							}

							nextRow[fieldName] = row[column.ColumnName];
						}
					}

					foreach (var key in toRows)
					{
						inMemoryDataSet.Tables[key.Key].Rows.Add(key.Value);
					}
				}
			}

			var existingIntegrationDataSet = XmlDatasetManager.ConvertXmlToDataset(this.IntegrationJob.ResultData);
			// Merging keeps the tables already present in ResultData and adds or updates rows from
			// the new ones.
			existingIntegrationDataSet.Merge(inMemoryDataSet);

			this.IntegrationJob.ResultData = XmlDatasetManager.ConvertDatasetToXml(existingIntegrationDataSet);
		}

		protected virtual Type GetModelType(string objectName)
		{
			return this.UnitOfWork.DataProvider.GetTypeForClassName(objectName);
		}

		/// <summary>
		/// Returns the mapped ToProperty names that identify existing records. It throws when a
		/// required mapping is absent.
		/// </summary>
		protected virtual Collection<string> GetNaturalKeys(ICollection<JobDefinitionStepFieldMap> stepMappings, Type modelType)
		{
			var naturalKeys = new Collection<string>();

			// Category does not use attributes. It always needs a mapping to WebSiteCategoryName.
			if (modelType == typeof(Category))
			{
				var mapping = stepMappings.FirstOrDefault(m => m.ToProperty.Equals("WebSiteCategoryName", StringComparison.OrdinalIgnoreCase));
				if (mapping == null)
				{
					throw new ArgumentException("Integration to Target Object (Category) requires a mapping to 'WebSiteCategoryName'.");
				}

				naturalKeys.Add(mapping.ToProperty);
				return naturalKeys;
			}

			// The properties carrying NaturalKeyFieldAttribute are taken in ascending Order, which
			// sets the order of the returned keys.
			var properties = modelType.GetProperties()
				.Where(pi => pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false).Any()).OrderBy(pi => ((NaturalKeyFieldAttribute)pi.GetCustomAttributes(typeof(NaturalKeyFieldAttribute), false)[0]).Order)
				.ToList();

			foreach (var property in properties)
			{
				// A trailing "Id" is stripped, so a key property "ProductId" must be mapped as
				// "Product", while "ERPNumber" must be mapped unchanged.
				var fieldName = property.Name.EndsWith("Id") ? property.Name.Substring(0, property.Name.Length - 2) : property.Name;
				var mapping = stepMappings.FirstOrDefault(m => m.ToProperty.Equals(fieldName, StringComparison.OrdinalIgnoreCase));
				if (mapping == null)
				{
					throw new ArgumentException("Integration to " + modelType.Name + " requires the lookup field " + property.Name + ".");
				}

				naturalKeys.Add(mapping.ToProperty);
			}

			return naturalKeys;
		}
	}
}
