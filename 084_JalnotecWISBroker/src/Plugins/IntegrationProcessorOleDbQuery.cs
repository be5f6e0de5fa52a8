using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Jalnotec.Common.Helpers;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.WebIntegrationService;

namespace Jalnotec.WIS.Broker.Plugins
{
    using System.Data.OleDb;

    /// <summary>
    /// Runs parameterised queries over OLE DB, which binds parameters by position.
    /// </summary>
    public class IntegrationProcessorOleDbQuery : IntegrationProcessorQueryBase, IIntegrationProcessor
    {
        public override DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            // Re-write stored procedure parameters with the '?' generic place marker, one for each use of
            // a whole name; the driver binds by position, so the base is given the step's parameters in
            // the order of their markers, once for each marker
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

            return base.Execute(siteConnection, markerParameters.Any() ? new IntegrationJob { JobDefinition = integrationJob.JobDefinition, IntegrationJobParameters = markerParameters.ToArray() } : integrationJob, jobStep);
        }

        public override IDbConnection GetDbConnection(IntegrationConnection integrationConnection)
        {
            // Appends the log-on and decrypted password to the stored connection string.
            return new OleDbConnection(integrationConnection.ConnectionString + ";User Id=" + integrationConnection.LogOn + ";Password=" + EncryptionHelper.DecryptAes(integrationConnection.Password) + ";");
        }

        public override IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection)
        {
            return new OleDbDataAdapter(selectCommand, (OleDbConnection)connection);
        }

        public override void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType)
        {
            var parameter = new OleDbParameter();

            switch (valueType)
            {
                case IntegrationParameterValueType.Number:
                    int newValue;
                    // Values outside int range fall back to Decimal.
                    parameter.OleDbType = int.TryParse(parameterValue, NumberStyles.Any, CultureInfo.InvariantCulture, out newValue) ? OleDbType.Integer : OleDbType.Decimal;
                    break;
                case IntegrationParameterValueType.String:
                    parameter.OleDbType = OleDbType.VarChar;
                    break;
                case IntegrationParameterValueType.Boolean:
                    parameter.OleDbType = OleDbType.Boolean;
                    break;
                case IntegrationParameterValueType.SpecificDateTime:
                case IntegrationParameterValueType.RelativeDateTime:
                    parameter.OleDbType = OleDbType.Date;
                    break;
            }

            parameter.ParameterName = parameterName;
            // The value stays a string and the provider converts it to the chosen OleDbType.
            parameter.Value = parameterValue;
            ((OleDbDataAdapter)adapter).SelectCommand.Parameters.Add(parameter);
        }

    }
}
