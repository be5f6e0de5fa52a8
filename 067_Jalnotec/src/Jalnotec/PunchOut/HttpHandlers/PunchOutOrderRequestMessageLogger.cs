/*
 * Writes validation messages for punch-out order requests to the PunchOutOrderRequestMessage table
 * with hand-written parameterized INSERT statements. The first method records a request-level
 * message and leaves the item id column out; the second records a message for one item line,
 * taking the request id from the item itself. Both store the message type as its enum name.
 */
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Data.Entities;
using Jalnotec.Punchout.Enums;
using Jalnotec.Punchout.HttpHandlers.Interfaces;

namespace Jalnotec.Punchout.HttpHandlers
{
    public class PunchOutOrderRequestMessageLogger : IPunchOutOrderRequestMessageLogger, IDependency
    {
        public virtual void AddPunchOutOrderRequestMessage(PunchOutOrderRequest punchOutOrderRequest, PunchOutOrderRequestMessageType messageType, string message)
        {
            // Each call opens and disposes its own connection (the commerce connection string's
            // provider), so a message is committed even if the caller's transaction later rolls back.
            using (var conn = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            using (var sqlCmd = conn.CreateCommand())
            {
                conn.Open();
                // PunchOutOrderRequestItemOutId is absent from this column list, so request-level
                // rows get whatever the table supplies for that column.
                sqlCmd.CommandText = @"INSERT INTO PunchOutOrderRequestMessage (PunchOutOrderRequestId, ValidationMessageType, Message)
                                    VALUES (@PunchOutOrderRequestId, @ValidationMessageType, @Message)";
                // A null request throws here, after the connection is open; the using blocks still
                // dispose the command and the connection.
                DbConnectionFactory.AddParameter(sqlCmd, "@PunchOutOrderRequestId", punchOutOrderRequest.Id);
                // Stored as the enum name, so Warn becomes the text "Warn" and not its ordinal 2.
                DbConnectionFactory.AddParameter(sqlCmd, "@ValidationMessageType", messageType.ToString());
                DbConnectionFactory.AddParameter(sqlCmd, "@Message", message);
                sqlCmd.ExecuteNonQuery();
            }
        }

        public virtual void AddPunchOutOrderRequestItemOutMessage(PunchOutOrderRequestItemOut punchOutOrderRequestItemOut, PunchOutOrderRequestMessageType messageType, string message)
        {
            using (var conn = DbConnectionFactory.Create(ConnectionStringProvider.Current.ConnectionString))
            using (var sqlCmd = conn.CreateCommand())
            {
                conn.Open();
                sqlCmd.CommandText = @"INSERT INTO PunchOutOrderRequestMessage (PunchOutOrderRequestId, PunchOutOrderRequestItemOutId, ValidationMessageType, Message)
                                    VALUES (@PunchOutOrderRequestId, @PunchOutOrderRequestItemOutId, @ValidationMessageType, @Message)";
                // The request id comes from the item's own PunchOutOrderRequestId field, so both
                // ids in the row are read from the same item object.
                DbConnectionFactory.AddParameter(sqlCmd, "@PunchOutOrderRequestId", punchOutOrderRequestItemOut.PunchOutOrderRequestId);
                DbConnectionFactory.AddParameter(sqlCmd, "@PunchOutOrderRequestItemOutId", punchOutOrderRequestItemOut.Id);
                DbConnectionFactory.AddParameter(sqlCmd, "@ValidationMessageType", messageType.ToString());
                DbConnectionFactory.AddParameter(sqlCmd, "@Message", message);
                sqlCmd.ExecuteNonQuery();
            }
        }
    }
}
