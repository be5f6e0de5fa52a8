/*
 * Builds the SELECT statement defined by a job definition step, runs it against the site's
 * connection string, and returns the rows as a new table in a DataSet. The statement is assembled
 * from the step's select, from and where clauses, and {SettingName} placeholders in the where
 * clause are replaced by that setting's value for the job's website. When both page and pageSize
 * are given, the statement is wrapped in a paged common table expression with the two values bound
 * as parameters. A case-insensitive keyword check aborts the step before execution if any listed
 * keyword followed by a space appears.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Data.Entities;
using Jalnotec.Integration.WebService.Interfaces;

namespace Jalnotec.Integration.WebService.Helpers
{
    public static class PostprocessorQueryHelper
    {
        public static DataSet GetBraretiaDataSet(
            IntegrationJob integrationJob,
            JobDefinitionStep jobDefinitionStep,
            IJobLogger jobLogger,
            int? page = null,
            int? pageSize = null,
            DataSet dataSet = null)
        {
            string integrationQuery;
            // The site's own database, through the connection its provider names (SQL Server or PostgreSQL).
            using (var connection = Jalnotec.Core.EntityFramework.DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            {
                integrationQuery = "SELECT " + jobDefinitionStep.SelectClause;
                // Only the FROM part is optional; an empty from clause leaves a bare SELECT.
                integrationQuery += !string.IsNullOrEmpty(jobDefinitionStep.FromClause) ? " FROM " + jobDefinitionStep.FromClause : string.Empty;
                integrationQuery += ProcessWhereClause(integrationJob, jobDefinitionStep);

                // Paging applies only when both values are supplied; either one alone is ignored.
                var applyPaging = page != null && pageSize != null;
                if (applyPaging)
                {
                    integrationQuery = ApplyPaging(jobDefinitionStep, integrationQuery);
                }

                var sqlDataAdapter = new { SelectCommand = connection.CreateCommand() };
                sqlDataAdapter.SelectCommand.CommandText = integrationQuery;
                // Zero means no command timeout, so long integration queries run until they
                // finish.
                sqlDataAdapter.SelectCommand.CommandTimeout = 0;

                if (applyPaging)
                {
                    Jalnotec.Core.EntityFramework.DbConnectionFactory.AddParameter(sqlDataAdapter.SelectCommand, "@Page", page.Value);
                    Jalnotec.Core.EntityFramework.DbConnectionFactory.AddParameter(sqlDataAdapter.SelectCommand, "@PageSize", pageSize.Value);
                }

                try
                {
                    // This is a substring search over the whole statement, so a listed word inside
                    // a literal or at the end of a longer identifier also aborts the step.
                    Predicate<string> containsKeyword = keyword =>
                        integrationQuery.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0;

                    if (containsKeyword("INSERT ") || containsKeyword("DELETE ") || containsKeyword("DROP ") ||
                        containsKeyword("UPDATE ") || containsKeyword("CREATE ") || containsKeyword("ALTER ") ||
                        containsKeyword("TRUNCATE ") || containsKeyword("EXEC ") || containsKeyword("PRINT "))
                    {
                        throw new ApplicationException(
                            "Aborting step, potentially malicious code (INSERT, DELETE, DROP, UPDATE, CREATE, ALTER, TRUNCATE, EXEC, PRINT) was found in the Sql Statement:" +
                            integrationQuery);
                    }

                    jobLogger.Debug("Starting Executing Sql Statement: " + integrationQuery);

                    // A caller-supplied DataSet gets the new table appended, so repeated calls
                    // with the same set add one table per call.
                    var returnDataSet = dataSet ??
                                        new DataSet { Locale = CultureInfo.InvariantCulture };

                    var table = new DataTable();
                    returnDataSet.Tables.Add(table);
                    returnDataSet.EnforceConstraints = false;

                    // The connection opens only after the keyword check passes; the finally block
                    // closes it.
                    connection.Open();
                    using (var reader = sqlDataAdapter.SelectCommand.ExecuteReader())
                    {
                        table.Load(reader);
                    }

                    jobLogger.Debug("Finished Executing Sql Statement: " +
                                    jobDefinitionStep.IntegrationQuery);

                    return returnDataSet;
                }
                finally
                {
                    sqlDataAdapter.SelectCommand.Dispose();

                    if (connection.State == ConnectionState.Open)
                    {
                        connection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Orders by the Id column qualified with the step's name, so the FROM clause must expose
        /// that name as a table or alias with an Id column. Pages are 1-based: page 3 with size 100
        /// skips 200 rows and returns the next 100.
        /// </summary>
        private static string ApplyPaging(
            JobDefinitionStep jobDefinitionStep,
            string sql)
        {
            return "WITH Page AS (" + sql + " ORDER BY " + jobDefinitionStep.Name +
                   ".Id OFFSET @PageSize * (@Page - 1) ROWS FETCH NEXT @PageSize ROWS ONLY) SELECT * FROM Page";
        }

        private static string ProcessWhereClause(IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            // A null or empty where clause adds nothing.
            if (!string.IsNullOrEmpty(jobStep.WhereClause))
            {
                return " WHERE " + ReplaceSystemSettings(integrationJob, jobStep.WhereClause);
            }

            return string.Empty;
        }

        /// <summary>
        /// Replaces each {Name} token with the named setting's value for the job's website; for
        /// example, "Active = {ShowInactive}" with a setting value of 0 becomes "Active = 0".
        /// Replacement is textual, so every occurrence of a token is replaced at its first match,
        /// and the value goes into the SQL text as it is.
        /// </summary>
        internal static string ReplaceSystemSettings(IntegrationJob integrationJob, string sqlString)
        {
            Guid? websiteId = integrationJob.WebsiteId;
            var regex = new Regex("({[^}]*})");

            var matches = regex.Matches(sqlString);
            foreach (Match match in matches)
            {
                var settingName = match.Value.Replace("{", string.Empty).Replace("}", string.Empty);
                var settingValue = SettingsGroupProvider.Current.GetValueByName(settingName, websiteId);

                sqlString = sqlString.Replace(match.Value, settingValue);
            }

            return sqlString;
        }
    }
}
