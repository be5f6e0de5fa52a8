/*
 * Runs the SQL query prepared for a job step against the configured database and returns the
 * result as a single-table DataSet. Parameters belonging to this step are bound in sequence order.
 * The query text is refused if it contains any of the listed statement keywords. The loaded table
 * is named from the step's sequence and object name, and its columns are made writable and
 * unbounded for later steps. The command is disposed and the connection closed whether or not
 * loading succeeds.
 */
namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.Report
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Globalization;
    using System.Linq;
    using Jalnotec.Common;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.Report.Interfaces;

    /// <summary>
    /// This Job Processor requires a SQL Database to pull data from as a data source.
    /// </summary>
    public class BaseReportJobProcessor : IReportJobProcessor
    {
        private readonly Core.Interfaces.Providers.IConnectionStringProvider connectionStringProvider;

        public BaseReportJobProcessor(Core.Interfaces.Data.IUnitOfWorkFactory unitOfWorkFactory, Core.Interfaces.Providers.IConnectionStringProvider connectionStringProvider)
        {
            this.connectionStringProvider = connectionStringProvider;
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
        }

        protected readonly Core.Interfaces.Data.IUnitOfWork UnitOfWork;

        public virtual DataSet Execute(IntegrationJob integrationJob, JobDefinitionStep jobStep, IJobLogger jobLogger)
        {
            using (var sqlConnection = new SqlConnection(this.connectionStringProvider.ConnectionString))
            {
                var dataSet = new DataSet { Locale = CultureInfo.InvariantCulture };
                // The table name joins the step sequence and object name without a separator. For
                // example, sequence 2 with object name Customer gives "2Customer".
                var dataTableName = string.Format(CultureInfo.InvariantCulture, "{0}{1}", jobStep.Sequence, jobStep.ObjectName);

                var sqlDataAdapter = new SqlDataAdapter(jobStep.IntegrationQuery, sqlConnection);
                // A CommandTimeout of 0 lets the query run without an ADO.NET time limit.
                sqlDataAdapter.SelectCommand.CommandTimeout = 0;

                try
                {
                    if (integrationJob.IntegrationJobParameters != null)
                    {
                        // Only parameters tied to this step's definition are bound, ordered by
                        // their step parameter sequence. Parameters without a step definition are
                        // ignored.
                        foreach (var integrationJobParameter in integrationJob.IntegrationJobParameters.Where(o => o.JobDefinitionStepParameter != null).Where(x => x.JobDefinitionStepParameter.JobDefinitionStepId == jobStep.Id).OrderBy(p => p.JobDefinitionStepParameter.Sequence))
                        {
                            sqlDataAdapter.SelectCommand.Parameters.AddWithValue(integrationJobParameter.JobDefinitionStepParameter.Name, integrationJobParameter.Value);
                        }
                    }

                    // The adapter is built before this check, so a null query is only rejected
                    // here, after parameter binding.
                    if (jobStep.IntegrationQuery == null)
                    {
                        throw new InvalidOperationException("IntegrationQuery was not constructed for this job step. This is usually constructed by selecting a PreProcessor like SqlQuery.");
                    }

                    // This is a case-insensitive substring test on the whole query text, including
                    // the trailing space. A column such as "LastUpdate " followed by a space would
                    // also abort the step.
                    Predicate<string> containsKeyword = keyword => jobStep.IntegrationQuery.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0;
                    if (containsKeyword("INSERT ") || containsKeyword("DELETE ") || containsKeyword("DROP ") || containsKeyword("UPDATE ")
                        || containsKeyword("CREATE ") || containsKeyword("ALTER ") || containsKeyword("TRUNCATE ") || containsKeyword("EXEC ") || containsKeyword("PRINT "))
                    {
                        throw new ApplicationException("Aborting step, potentially malicious code (INSERT, DELETE, DROP, UPDATE, CREATE, ALTER, TRUNCATE, EXEC, PRINT) was found in the Sql Statement:" + jobStep.IntegrationQuery);
                    }

                    var debugMessage = "Starting Executing Sql Statement: " + jobStep.IntegrationQuery;
                    // The parameter list is appended whenever the job has any parameters. It can
                    // therefore end up empty if none of them belong to this step.
                    if (integrationJob.IntegrationJobParameters != null && integrationJob.IntegrationJobParameters.Any())
                    {
                        debugMessage += Environment.NewLine + "Parameters: " + string.Join(", ", integrationJob.IntegrationJobParameters.Where(o => o.JobDefinitionStepParameter != null).Where(x => x.JobDefinitionStepParameter.JobDefinitionStepId == jobStep.Id).OrderBy(p => p.JobDefinitionStepParameter.Sequence).Select(p => p.JobDefinitionStepParameter.Name + " = " + p.Value));
                    }
                    jobLogger.Debug(debugMessage);

                    var dataTable = new DataTable();
                    // Constraints are disabled on the DataSet before the table is loaded and
                    // added.
                    dataSet.EnforceConstraints = false;
                    sqlConnection.Open();
                    using (var sqlDataReader = sqlDataAdapter.SelectCommand.ExecuteReader())
                    {
                        dataTable.Load(sqlDataReader);
                    }

                    jobLogger.Debug("Finished Executing Sql Statement: " + jobStep.IntegrationQuery);

                    dataTable.TableName = dataTableName;
                    // Loaded columns may be read-only or length-limited from the reader schema.
                    // Clearing both lets later processors overwrite values of any length.
                    foreach (DataColumn column in dataTable.Columns)
                    {
                        column.ReadOnly = false;
                        column.MaxLength = -1;
                    }

                    dataSet.Tables.Add(dataTable);
                }
                finally
                {
                    // Disposes the command and closes the connection whether or not loading
                    // throws. The using block disposes the connection afterwards as well.
                    sqlDataAdapter.SelectCommand.Dispose();
                    if (sqlConnection.State == ConnectionState.Open)
                    {
                        sqlConnection.Close();
                    }
                }

                return dataSet;
            }
        }
    }
}
