namespace Jalnotec.Core.Interfaces.Providers
{
    using System;
    using System.Data.Common;
    using Jalnotec.Core.EntityFramework;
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
            using (var sqlConnection = DbConnectionFactory.Create(connectionString))
            {
                sqlConnection.Open();
                using (var sqlCommand = sqlConnection.CreateCommand())
                {
                    sqlCommand.CommandText = "INSERT INTO Audit (Id, AuditDate, UserName, IPAddress, Action, Description, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy) VALUES (@Id, @AuditDate, @UserName, @IPAddress, @Action, @Description, @AuditDate, @UserName, @AuditDate, @UserName)";
                    DbConnectionFactory.AddParameter(sqlCommand, "@Id", Guid.NewGuid());
                    DbConnectionFactory.AddParameter(sqlCommand, "@AuditDate", now);
                    DbConnectionFactory.AddParameter(sqlCommand, "@UserName", userName ?? string.Empty);
                    DbConnectionFactory.AddParameter(sqlCommand, "@IPAddress", ipAddress ?? string.Empty);
                    DbConnectionFactory.AddParameter(sqlCommand, "@Action", action ?? string.Empty);
                    DbConnectionFactory.AddParameter(sqlCommand, "@Description", description ?? string.Empty);
                    sqlCommand.ExecuteNonQuery();
                }
            }
        }
    }
}
