/*
 * Runs the shared query flow against an ODBC source. Execute passes the base class a job that
 * WithPositionalMarkers has rewritten to use '?' markers. The overrides supply the ODBC
 * connection, the data adapter and typed parameters.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Jalnotec.Common.Helpers;
using Jalnotec.Integration.Enums;
using Jalnotec.WIS.Broker.Interfaces;
using Jalnotec.WIS.Broker.WebIntegrationService;
using System.Data.Odbc;

namespace Jalnotec.WIS.Broker.Plugins
{
    public class IntegrationProcessorOdbcQuery : IntegrationProcessorQueryBase, IIntegrationProcessor
    {
        public override DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            // Re-write stored procedure parameters with the '?' generic place marker
            return base.Execute(siteConnection, this.WithPositionalMarkers(integrationJob, jobStep), jobStep);
        }

        public override IDbConnection GetDbConnection(IntegrationConnection integrationConnection)
        {
            // The password is decrypted only here and is appended with the logon as Uid and pwd
            // after the stored connection string.
            return new OdbcConnection(integrationConnection.ConnectionString + ";Uid=" + integrationConnection.LogOn + ";pwd=" + EncryptionHelper.DecryptAes(integrationConnection.Password) + ";");
        }

        public override IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection)
        {
            // The cast requires a connection created by GetDbConnection; any other IDbConnection
            // type throws InvalidCastException.
            return new OdbcDataAdapter(selectCommand, (OdbcConnection)connection);
        }

        public override void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType)
        {
            var parameter = new OdbcParameter();

            switch (valueType)
            {
                case IntegrationParameterValueType.Number:
                    {
                        int newValue;
                        // "42" is sent as Int; "4.5", or "3000000000" (too large for int), is sent
                        // as Decimal.
                        parameter.OdbcType = int.TryParse(parameterValue, NumberStyles.Any, CultureInfo.InvariantCulture, out newValue) ? OdbcType.Int : OdbcType.Decimal;
                        break;
                    }

                case IntegrationParameterValueType.String:
                    {
                        parameter.OdbcType = OdbcType.VarChar;
                        break;
                    }

                case IntegrationParameterValueType.Boolean:
                    {
                        parameter.OdbcType = OdbcType.Bit;
                        break;
                    }
                // Specific and relative date-time values both map to DateTime.
                case IntegrationParameterValueType.SpecificDateTime:
                case IntegrationParameterValueType.RelativeDateTime:
                {
                    parameter.OdbcType = OdbcType.DateTime;
                    break;
                }
            }

            // The value stays a string and the provider converts it to the chosen type; a value
            // type not listed above leaves OdbcType unset.
            parameter.ParameterName = parameterName;
            parameter.Value = parameterValue;
            ((OdbcDataAdapter)adapter).SelectCommand.Parameters.Add(parameter);
        }

    }
}
