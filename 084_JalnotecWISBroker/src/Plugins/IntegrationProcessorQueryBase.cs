namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Jalnotec.Integration.Enums;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// The query processors' base (written from IntegrationProcessorSqlQuery, OdbcQuery and
    /// OleDbQuery, which give it their connection, adapter and parameters): runs the step's
    /// IntegrationQuery, else SELECT SelectClause FROM FromClause [WHERE WhereClause], on the step's
    /// connection (its override, else the job definition's), with the job's parameters of that
    /// step, and returns the rows as the table "&lt;Sequence&gt;&lt;ObjectName&gt;" that the site's
    /// postprocessor reads.
    /// </summary>
    public abstract class IntegrationProcessorQueryBase : IIntegrationProcessor
    {
        public virtual DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            var query = !jobStep.IntegrationQuery.IsBlank()
                ? jobStep.IntegrationQuery
                : "SELECT " + jobStep.SelectClause + " FROM " + jobStep.FromClause + (jobStep.WhereClause.IsBlank() ? string.Empty : " WHERE " + jobStep.WhereClause);
            var dataSet = new DataSet();
            using (var connection = this.GetDbConnection(jobStep.IntegrationConnectionOverride ?? integrationJob.JobDefinition.IntegrationConnection))
            {
                var adapter = this.GetDbDataAdapter(query, connection);
                foreach (var jobParameter in (integrationJob.IntegrationJobParameters ?? new IntegrationJobParameter[0]).Where(o => o.JobDefinitionStepParameter?.JobDefinitionStepId == jobStep.Id))
                {
                    var stepParameter = jobParameter.JobDefinitionStepParameter;
                    Enum.TryParse(stepParameter.ValueType, true, out IntegrationParameterValueType valueType);
                    this.AddParameter(adapter, "@" + stepParameter.Name, jobParameter.Value, valueType);
                }

                adapter.Fill(dataSet);
            }

            dataSet.Tables[0].TableName = jobStep.Sequence + jobStep.ObjectName;
            return dataSet;
        }

        /// <summary>
        /// For drivers that bind by position (ODBC, OLE DB): each use of a whole parameter name in the
        /// step's IntegrationQuery becomes one '?', and the job handed on has the step's parameters in
        /// the order of those markers, once for each marker; without markers the job is handed on as it is.
        /// </summary>
        protected IntegrationJob WithPositionalMarkers(IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            var stepParameters = integrationJob.IntegrationJobParameters.Where(o => o.JobDefinitionStepParameter != null).Where(p => p.JobDefinitionStepParameter.JobDefinitionStepId == jobStep.Id).ToList();
            var markerParameters = new List<IntegrationJobParameter>();
            if (stepParameters.Any())
            {
                jobStep.IntegrationQuery = Regex.Replace(jobStep.IntegrationQuery, "@(" + string.Join("|", stepParameters.Select(o => Regex.Escape(o.JobDefinitionStepParameter.Name))) + @")(?![\w@$#])", match =>
                {
                    markerParameters.Add(stepParameters.First(o => o.JobDefinitionStepParameter.Name == match.Groups[1].Value));
                    return "?";
                });
            }

            return markerParameters.Any() ? new IntegrationJob { JobDefinition = integrationJob.JobDefinition, IntegrationJobParameters = markerParameters.ToArray() } : integrationJob;
        }

        public abstract IDbConnection GetDbConnection(IntegrationConnection integrationConnection);

        public abstract IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection);

        public abstract void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType);
    }
}
