/*
 * Supplies the SQL Server pieces the query base uses: a connection built from the integration's
 * settings, a data adapter around a select command, and typed parameters added to that adapter's
 * select command. The adapter and parameter methods cast to SqlConnection and SqlDataAdapter, so
 * they expect objects made by this class.
 */
namespace Jalnotec.WIS.Broker.Plugins
{
  using System.Data.SqlClient;
  using System.Data;
  using System.Globalization;

  using Jalnotec.Common.Helpers;
  using Jalnotec.Integration.Enums;
  using Jalnotec.WIS.Broker.Interfaces;
  using Jalnotec.WIS.Broker.WebIntegrationService;

  public class IntegrationProcessorSqlQuery : IntegrationProcessorQueryBase, IIntegrationProcessor
  {
    public override IDbConnection GetDbConnection(IntegrationConnection integrationConnection)
    {
      string connectionString = integrationConnection.ConnectionString;

      // SQL credentials are appended only when integrated security is off, and the stored password
      // is AES-decrypted first.
      if (!integrationConnection.IntegratedSecurity)
      {
        connectionString += "Uid=" + integrationConnection.LogOn + ";pwd=" + EncryptionHelper.DecryptAes(integrationConnection.Password) + ";";
      }

      return new SqlConnection(connectionString);
    }

    public override IDbDataAdapter GetDbDataAdapter(string selectCommand, IDbConnection connection)
    {
      return new SqlDataAdapter(selectCommand, (SqlConnection)connection);
    }

    public override void AddParameter(IDbDataAdapter adapter, string parameterName, string parameterValue, IntegrationParameterValueType valueType)
    {
      SqlParameter sqlParameter = new SqlParameter();

      switch (valueType)
      {
        case IntegrationParameterValueType.Number:
          // Whole numbers such as "42" become Int, while "4.5" fails int parsing and becomes
          // Decimal.
          sqlParameter.SqlDbType = int.TryParse(parameterValue, NumberStyles.Any, CultureInfo.InvariantCulture, out _)
            ? SqlDbType.Int
            : SqlDbType.Decimal;
          break;

        case IntegrationParameterValueType.String:
          sqlParameter.SqlDbType = SqlDbType.VarChar;
          break;

        case IntegrationParameterValueType.Boolean:
          sqlParameter.SqlDbType = SqlDbType.Bit;
          break;

        case IntegrationParameterValueType.SpecificDateTime:
        case IntegrationParameterValueType.RelativeDateTime:
          sqlParameter.SqlDbType = SqlDbType.Date;
          break;
      }

      sqlParameter.ParameterName = parameterName;
      // The value stays a string, and the chosen SqlDbType governs how it is converted.
      sqlParameter.Value = parameterValue;

      ((SqlDataAdapter)adapter).SelectCommand.Parameters.Add(sqlParameter);
    }
  }
}
