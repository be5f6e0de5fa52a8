namespace Jalnotec.Core.Interfaces.Providers
{
    using System;
    using System.Data.SqlClient;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Providers;

    /// <summary>
    /// Writes one Audit row per call. It writes with its own connection, not through the
    /// CommerceContext, because the context calls it while saving (a save through the context
    /// would be audited again). Nothing is written when no connection string is set.
    /// </summary>
    public class AuditLogProvider
    {
        public static AuditLogProvider Current { get; } = new AuditLogProvider();

        public virtual void Log(string userName, string action, string description, string ipAddress = "")
        {
            var connectionString = ConnectionStringProvider.Current.ConnectionString;
            if (connectionString.IsBlank())
            {
                return;
            }

            var now = DateTimeProvider.Current.Now;
            using (var sqlConnection = new SqlConnection(connectionString))
            {
                sqlConnection.Open();
                using (var sqlCommand = sqlConnection.CreateCommand())
                {
                    sqlCommand.CommandText = "INSERT INTO Audit (Id, AuditDate, UserName, IPAddress, Action, Description, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy) VALUES (@Id, @AuditDate, @UserName, @IPAddress, @Action, @Description, @AuditDate, @UserName, @AuditDate, @UserName)";
                    sqlCommand.Parameters.AddWithValue("@Id", Guid.NewGuid());
                    sqlCommand.Parameters.AddWithValue("@AuditDate", now);
                    sqlCommand.Parameters.AddWithValue("@UserName", userName ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@IPAddress", ipAddress ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Action", action ?? string.Empty);
                    sqlCommand.Parameters.AddWithValue("@Description", description ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }
    }
}
