namespace Jalnotec.WIS.Broker.Plugins
{
    using System;
    using System.Data;
    using System.Linq;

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

        public abstract IDbConnection GetDbConnection(IntegrationConnection integrationConnection);

        public abstract IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection);

        public abstract void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType);
    }
}
