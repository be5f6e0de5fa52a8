/*
 * Runs one RFC function against SAP for a job step and turns the chosen results into DataTables.
 * Execute calls the virtual steps in a fixed order: resolve the destination, create the function
 * named by FromClause, fill its import values from the step parameters, invoke it, then read the
 * outputs listed in SelectClause into the DataSet. ParseField is the shared parser that groups
 * dotted names such as "ITAB.FIELD" or "{STRUC}.FIELD" into SapTable entries, for both inputs and
 * outputs. Most steps bracket their work with StartTiming and FinishTiming, which share one
 * stopwatch and write the elapsed milliseconds through JobLogger.
 */
namespace Jalnotec.WIS.Sap
{
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    using log4net;

    using SAP.Middleware.Connector;

    public class IntegrationProcessorBapiQuery : IIntegrationProcessor
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(IntegrationProcessorBapiQuery));
        /// <summary>
        /// Set at the start of each Execute call, and FinishTiming and LogReturnedMessages write
        /// through it, so the overridable steps rely on Execute having assigned it first.
        /// </summary>
        protected IntegrationJobLogger JobLogger;
        /// <summary>
        /// One stopwatch serves the whole instance and each StartTiming resets it, so timings do
        /// not nest and a figure covers only the span since the latest StartTiming.
        /// </summary>
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            JobLogger = new IntegrationJobLogger(siteConnection, integrationJob);

            var dataSet = this.GetNewDataSet(siteConnection, integrationJob, jobStep);
            // Resolved before the try block, so an unsupported connection type or a failed
            // destination lookup propagates to the caller instead of being logged to the job.
            var rfcDestination = this.GetRfcDestination(siteConnection, integrationJob, jobStep);

            try
            {
                var rfcFunction = this.GetRfcFunction(siteConnection, integrationJob, jobStep, rfcDestination);
                this.SetRfcFunctionParameters(siteConnection, integrationJob, jobStep, rfcFunction);
                this.InvokeRfcFunction(siteConnection, integrationJob, jobStep, rfcFunction, rfcDestination);
                this.ProcessRfcFunctionResults(siteConnection, integrationJob, jobStep, rfcFunction, dataSet);
            }
            catch (Exception ex)
            {
                // Any failure after the destination is resolved is logged as a job Error and
                // swallowed, and the DataSet is still returned with whatever tables were added
                // before the throw.
                siteConnection.AddLogMessage(integrationJob.Id.ToString(), IntegrationJobLogType.Error, ex.Message);
            }

            return dataSet;
        }

        protected virtual DataSet GetNewDataSet(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            return new DataSet();
        }

        protected virtual RfcDestination GetRfcDestination(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            this.StartTiming();

            var integrationConnection = integrationJob.JobDefinition.IntegrationConnection;
            var destinationConfiguration = new SapDestinationConfiguration(integrationConnection);
            var destination = RfcDestinationManager.GetDestination(destinationConfiguration.GetParameters(integrationConnection.Name));

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
            return destination;
        }

        protected virtual IRfcFunction GetRfcFunction(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, RfcDestination destination)
        {
            this.StartTiming();

            var rfcFunction = destination.Repository.CreateFunction(jobStep.FromClause);

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
            return rfcFunction;
        }

        /// <summary>
        /// Groups the step parameters by target container, then writes each non-empty value into
        /// the function itself, into a structure, or into the first row of a table.
        /// </summary>
        protected virtual void SetRfcFunctionParameters(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction)
        {
            // Values come from the step's parameters; a step without parameters sets none.
            if (!jobStep.JobDefinitionStepParameters.Any())
            {
                // Returning here also skips timing, so no timing line appears for a step without
                // parameters.
                return;
            }

            this.StartTiming();

            var importTables = new System.Collections.Generic.List<SapTable>();
            // Parameters are applied in Sequence order, so when two parameters name the same field
            // of the same container, the later one's SetValue wins.
            jobStep.JobDefinitionStepParameters
                .OrderBy(p => p.Sequence)
                .ToList().ForEach(
                    p =>
                    {
                        // ValueType is stored as text on the parameter and parsed into the enum
                        // here. A name such as "IT_DATA.MATNR" lands as field MATNR of table
                        // IT_DATA, while a plain "MATNR" goes to the function's own parameters.
                        this.ParseField(p.Name, p.Value, importTables, p.ValueType.EnumParse<IntegrationParameterValueType>());
                    });

            foreach (var importTable in importTables)
            {
                IRfcDataContainer table;
                switch (importTable.TableType)
                {
                    case SapTableType.Function:
                        table = rfcFunction;
                        break;
                    case SapTableType.Structure:
                        table = rfcFunction.GetStructure(importTable.Name);
                        break;
                    default:
                        table = rfcFunction.GetTable(importTable.Name);
                        break;
                }

                // Table imports get one appended row, positioned at index 0, so every field of
                // that table is written into that single row.
                if (importTable.TableType == SapTableType.Table)
                {
                    var idocTable = (IRfcTable)table;
                    idocTable.Append(1);
                    idocTable.CurrentIndex = 0;
                }

                // Fields whose value is null or empty are never set, leaving those fields
                // untouched.
                foreach (var field in importTable.Fields.Where(p => !string.IsNullOrEmpty(p.Value)))
                {
                    // Date-typed values are parsed with DateTime.TryParse under the current
                    // culture and passed as DateTime. Text that does not parse is skipped without
                    // any log entry and is not sent as a string.
                    if (field.ValueType == IntegrationParameterValueType.SpecificDateTime || field.ValueType == IntegrationParameterValueType.RelativeDateTime)
                    {
                        DateTime dateTime;
                        if (DateTime.TryParse(field.Value, out dateTime))
                        {
                            table.SetValue(field.Name, dateTime);
                        }

                        continue;
                    }

                    table.SetValue(field.Name, field.Value);
                }
            }

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
        }

        protected virtual void InvokeRfcFunction(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction, RfcDestination destination)
        {
            this.StartTiming();
            rfcFunction.Invoke(destination);
            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Builds the output layout from SelectClause, optionally retargets a single layout through
        /// WhereClause, and reads each layout into a new DataTable whose columns are added by name
        /// only, so they are string columns.
        /// </summary>
        protected virtual void ProcessRfcFunctionResults(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction, DataSet dataSet)
        {
            this.LogReturnedMessages(siteConnection, integrationJob, jobStep, rfcFunction);

            // For example "NAME, ET_ITEMS.MATNR, ET_ITEMS.QTY" gives a Function layout with column
            // NAME and a Table layout ET_ITEMS with MATNR and QTY.
            var dataSetClauses = jobStep.SelectClause.Split(',').Select(c => c.Trim()).ToList();

            var outputTables = new System.Collections.Generic.List<SapTable>();
            foreach (var dataSetClause in dataSetClauses)
            {
                this.ParseField(dataSetClause, string.Empty, outputTables);
            }

            this.JobLogger.Debug($"Return tables count: {outputTables.Count} WhereClause: {jobStep.WhereClause}", false);

            // With exactly one layout, a non-empty WhereClause names the SAP container to read.
            // "{ES_HEAD}" becomes structure ES_HEAD and "ET_ITEMS" becomes table ET_ITEMS,
            // overriding whatever prefix the SelectClause fields had, plain function fields
            // included.
            var isSingleTable = outputTables.Count == 1;
            if (isSingleTable && !string.IsNullOrEmpty(jobStep.WhereClause))
            {
                var tableName = jobStep.WhereClause;
                if (tableName.StartsWith("{"))
                {
                    tableName = tableName.Replace("{", string.Empty).Replace("}", string.Empty);
                    outputTables.ForEach(
                        t =>
                        {
                            t.Name = tableName;
                            t.TableType = SapTableType.Structure;
                        });
                }
                else
                {
                    outputTables.ForEach(
                        t =>
                        {
                            t.Name = tableName;
                            t.TableType = SapTableType.Table;
                        });
                }
            }

            // Column names are the parsed field names, so a field repeated within one layout makes
            // Columns.Add throw, which Execute catches and logs.
            foreach (var outputTable in outputTables)
            {
                // ReSharper disable once PossibleNullReferenceException
                var outputTableName = outputTable.TableType == SapTableType.Function ? "Function" : outputTable.Name;
                var dataTable = new DataTable(outputTableName);
                outputTable.Fields.ForEach(n => dataTable.Columns.Add(n.Name));
                dataSet.Tables.Add(dataTable);

                switch (outputTable.TableType)
                {
                    case SapTableType.Function:
                        this.ReadResultFunction(siteConnection, integrationJob, jobStep, rfcFunction, dataTable);
                        break;
                    case SapTableType.Structure:
                        this.ReadResultStructure(siteConnection, integrationJob, jobStep, rfcFunction, dataTable);
                        break;
                    case SapTableType.Table:
                        this.ReadResultTable(siteConnection, integrationJob, jobStep, rfcFunction, dataTable);
                        break;
                }

                if (isSingleTable)
                {
                    // Renaming happens only after reading, because the read methods find the SAP
                    // structure or table by dataTable.TableName. A step with Sequence 3 and
                    // ObjectName "Orders" yields table "3Orders".
                    dataTable.TableName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", jobStep.Sequence, jobStep.ObjectName);
                }
            }
        }

        protected virtual void ReadResultFunction(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction, DataTable dataTable)
        {
            this.StartTiming();

            var dataRow = dataTable.NewRow();

            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                dataRow[dataColumn.ColumnName] = rfcFunction.GetString(dataColumn.ColumnName);
            }

            dataTable.Rows.Add(dataRow);

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Fills a single row from the structure whose name is the DataTable's current name, with
        /// one GetString per column.
        /// </summary>
        protected virtual void ReadResultStructure(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction, DataTable dataTable)
        {
            this.StartTiming();

            var tableName = dataTable.TableName;
            var structure = rfcFunction.GetStructure(tableName);

            var dataRow = dataTable.NewRow();
            foreach (DataColumn dataColumn in dataTable.Columns)
            {
                dataRow[dataColumn.ColumnName] = structure.GetString(dataColumn.ColumnName);
            }

            dataTable.Rows.Add(dataRow);

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Copies the rows of the SAP table named by the DataTable into new DataRows, moving
        /// CurrentIndex so that CurrentRow points at row i.
        /// </summary>
        protected virtual void ReadResultTable(
            SiteConnection siteConnection,
            IntegrationJob integrationJob,
            JobDefinitionStep jobStep,
            IRfcFunction rfcFunction,
            DataTable dataTable)
        {
            this.StartTiming();

            var tableName = dataTable.TableName;
            var table = rfcFunction.GetTable(tableName);

            for (var i = 0; i < table.RowCount; i++)
            {
                table.CurrentIndex = i;
                var dataRow = dataTable.NewRow();
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    dataRow[dataColumn.ColumnName] = table.CurrentRow.GetString(dataColumn.ColumnName);
                }

                dataTable.Rows.Add(dataRow);

                // The check comes after the row is added, so a preview stops once index 11 is
                // added, giving at most 12 rows.
                if (integrationJob.IsPreview && i > 10)
                {
                    break;
                }
            }

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
        }

        /// <summary>
        /// Runs when debugging is enabled on the job definition or on its connection. Finds the
        /// first table parameter whose field names all come from a fixed return-message list and
        /// logs each row's values.
        /// </summary>
        protected virtual void LogReturnedMessages(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep, IRfcFunction rfcFunction)
        {
            if (!integrationJob.JobDefinition.DebuggingEnabled && !integrationJob.JobDefinition.IntegrationConnection.DebuggingEnabled)
            {
                return;
            }

            this.StartTiming();

            // These are the field names a return-message table may use. Matching is ordinal and
            // case-sensitive, and the output lists fields in this order.
            var fields = "TYPE,ID,NUMBER,MESSAGE,LOG_NO,LOG_MSG_NO,MESSAGE_V1,MESSAGE_V2,MESSAGE_V3,MESSAGE_V4,PARAMETER,ROW,FIELD,SYSTEM".Split(',');
            var message = string.Empty;
            IRfcTable returnTable = null;
            // loop through all function parameters of type table
            foreach (var parameter in rfcFunction.Where(f => f.Metadata.DataType.Equals(RfcDataType.TABLE)))
            {
                // if table fieldset match with return table fieldset
                var table = rfcFunction.GetTable(parameter.Metadata.Name);
                var tableMatch = true;
                for (var i = 0; i < table.Metadata.LineType.FieldCount; i++)
                {
                    var parameterName = table.Metadata.LineType[i].Name;
                    // A table whose fields are only a subset also matches, and the output below
                    // reads only the names that table has.
                    if (!fields.Contains(parameterName))
                    {
                        tableMatch = false;
                        break;
                    }
                }

                if (tableMatch)
                {
                    returnTable = table;
                    break;
                }
            }

            if (returnTable == null)
            {
                this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
                JobLogger.Debug("Return Messages Table not detected", false);
                return;
            }

            message = "RETURN MESSAGES:" + Environment.NewLine;
            for (var i = 0; i < returnTable.RowCount; i++)
            {
                returnTable.CurrentIndex = i;
                // For each listed field that the table actually has, in list order, appends FIELD:
                // "value" pairs separated by spaces, one line per row.
                message += string.Join(" ", fields.Where(f => Enumerable.Range(0, returnTable.Metadata.LineType.FieldCount).Any(j => returnTable.Metadata.LineType[j].Name == f)).Select(f => f + ": \"" + returnTable.CurrentRow.GetString(f) + "\"").ToArray()) + Environment.NewLine;
            }

            this.FinishTiming(siteConnection, integrationJob, MethodBase.GetCurrentMethod().Name);
            JobLogger.Debug(message, false);
        }

        /// <summary>
        /// Splits a name on '.', treating the first segment as the container and the second as the
        /// field. Text after a second dot is ignored, so "A.B.C" means field B of table A.
        /// </summary>
        protected virtual void ParseField(string fieldName, string fieldValue, System.Collections.Generic.List<SapTable> tables, IntegrationParameterValueType valueType = IntegrationParameterValueType.String)
        {
            // Whitespace-only names, such as the one left by a trailing comma in SelectClause, are
            // dropped. A null name would throw here.
            if (string.IsNullOrEmpty(fieldName.Trim()))
            {
                return;
            }

            var r = fieldName.Split('.');
            var tableName = r.Length > 1 ? r[0].Trim() : string.Empty;
            var tableType = SapTableType.Table;
            // No dot, or an empty part before the dot as in ".X", selects the function's own
            // parameters, stored under an empty name.
            if (string.IsNullOrEmpty(tableName))
            {
                tableType = SapTableType.Function;
            }
            else if (tableName.StartsWith("{"))
            {
                tableType = SapTableType.Structure;
                tableName = tableName.Replace("{", string.Empty).Replace("}", string.Empty);
            }

            // Entries are shared by case-insensitive name plus type, so "itab.A" and "ITAB.B" feed
            // one table, while "{X}.A" and "X.A" stay separate.
            var table = tables.FirstOrDefault(i => i.Name.Equals(tableName, StringComparison.OrdinalIgnoreCase) && i.TableType == tableType);
            if (table == null)
            {
                table = new SapTable { Name = tableName, TableType = tableType };
                tables.Add(table);
            }

            var fName = r.Length > 1 ? r[1].Trim() : fieldName.Trim();
            table.Fields.Add(new SapField { Name = fName, Value = fieldValue, ValueType = valueType });
        }

        /// <summary>
        /// Looks up a step parameter by name, ignoring case, and returns its value. A missing name
        /// throws ArgumentException with the plugin's not-found message.
        /// </summary>
        protected virtual string GetParameter(JobDefinitionStep jobStep, string name)
        {
            var jobStepParamter = jobStep.JobDefinitionStepParameters.FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (jobStepParamter == null)
            {
                throw new ArgumentException(string.Format(Jalnotec.WIS.Broker.Plugins.Constants.Messages.ParameterNotFoundMessage, name));
            }

            return jobStepParamter.Value;
        }

        protected virtual void StartTiming()
        {
            this._stopwatch.Reset();
            this._stopwatch.Start();
        }

        /// <summary>
        /// Requires JobLogger to be set. Logs through Debug with true as its second argument,
        /// whereas the return-message logs pass false.
        /// </summary>
        protected virtual void FinishTiming(SiteConnection siteConnection, IntegrationJob integrationJob, string processName)
        {
            this._stopwatch.Stop();
            JobLogger.Debug($"Milliseconds to process {processName}: {this._stopwatch.ElapsedMilliseconds}", true);
        }
    }
}
