/*
 * Runs the shared query flow against an OLE DB source. Execute passes the base class a job that
 * WithPositionalMarkers has rewritten to use '?' markers. The overrides supply the OLE DB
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

namespace Jalnotec.WIS.Broker.Plugins
{
    using System.Data.OleDb;

    public class IntegrationProcessorOleDbQuery : IntegrationProcessorQueryBase, IIntegrationProcessor
    {
        public override DataSet Execute(SiteConnection siteConnection, IntegrationJob integrationJob, JobDefinitionStep jobStep)
        {
            // Re-write stored procedure parameters with the '?' generic place marker
            return base.Execute(siteConnection, this.WithPositionalMarkers(integrationJob, jobStep), jobStep);
        }

        public override IDbConnection GetDbConnection(IntegrationConnection integrationConnection)
        {
            // The password is decrypted only here and is appended with the logon as User Id and
            // Password after the stored connection string.
            return new OleDbConnection(integrationConnection.ConnectionString + ";User Id=" + integrationConnection.LogOn + ";Password=" + EncryptionHelper.DecryptAes(integrationConnection.Password) + ";");
        }

        public override IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection)
        {
            // Throws InvalidCastException unless the connection came from GetDbConnection.
            return new OleDbDataAdapter(selectCommand, (OleDbConnection)connection);
        }

        public override void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType)
        {
            var parameter = new OleDbParameter();

            switch (valueType)
            {
                case IntegrationParameterValueType.Number:
                    int newValue;
                    // "42" becomes Integer; a decimal or out-of-range number such as "4.5" becomes
                    // Decimal.
                    parameter.OleDbType = int.TryParse(parameterValue, NumberStyles.Any, CultureInfo.InvariantCulture, out newValue) ? OleDbType.Integer : OleDbType.Decimal;
                    break;
                case IntegrationParameterValueType.String:
                    parameter.OleDbType = OleDbType.VarChar;
                    break;
                case IntegrationParameterValueType.Boolean:
                    // OLE DB has a real Boolean type, where the ODBC version uses Bit.
                    parameter.OleDbType = OleDbType.Boolean;
                    break;
                case IntegrationParameterValueType.SpecificDateTime:
                case IntegrationParameterValueType.RelativeDateTime:
                    // Both date-time kinds map to OleDbType.Date.
                    parameter.OleDbType = OleDbType.Date;
                    break;
            }

            parameter.ParameterName = parameterName;
            // The raw string is passed as the value; a value type not listed above leaves
            // OleDbType unset.
            parameter.Value = parameterValue;
            ((OleDbDataAdapter)adapter).SelectCommand.Parameters.Add(parameter);
        }

    }
}
