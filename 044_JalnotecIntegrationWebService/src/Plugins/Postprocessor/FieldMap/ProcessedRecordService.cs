/*
 * Keeps track of processed records in a SQL Server table for each job, with a unique DatabaseKey
 * and an optional DatasetKey per row. The constructor opens one connection that every method
 * reuses and fixes the bracketed table name, so Dispose must be called to release that connection.
 * The table has to exist before inserts, lookups or deletion reads, because they query it
 * directly. Create and drop both check OBJECT_ID first, so calling either one twice does no harm.
 * Rows inserted with a null DatasetKey are exactly the ones GetRecordsForDeletionProcess returns.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap
{
    public class ProcessedRecordService : IProcessedRecordService
    {
        /// <summary>
        /// The unique index on DatabaseKey is what makes a repeated insert fail with the
        /// duplicate-key error that InsertIntoRecordTrackingTable swallows.
        /// </summary>
        private const string CreateRecordTrackingTableSql = "IF(OBJECT_ID('{0}') IS NULL) BEGIN CREATE TABLE {0}([DatabaseKey] [UNIQUEIDENTIFIER] NOT NULL, [DatasetKey] [UNIQUEIDENTIFIER] NULL); CREATE UNIQUE NONCLUSTERED INDEX [IX_DatabaseKey] ON {0}([DatabaseKey] ASC) ON [PRIMARY]; END";
        private const string DropRecordTrackingTableSql = "IF(OBJECT_ID('{0}') IS NOT NULL) BEGIN DROP TABLE {0}; END";
        private const string GetRecordTrackingTableDeletionsSql = "SELECT DatabaseKey, DatasetKey FROM {0} WHERE DatasetKey IS NULL ORDER BY DatabaseKey;";
        /// <summary>
        /// Inserts by column position, so the parameters must stay in the table's column order:
        /// DatabaseKey, then DatasetKey.
        /// </summary>
        private const string InsertIntoRecordTrackingTableSql = "INSERT INTO {0} VALUES (@databaseKey, @datasetKey);";

        private readonly SqlConnection sqlConnection;
        private readonly string tableName;

        public ProcessedRecordService(int jobNumber, int sequenceNumber, string jobName)
        {
            // The connection is opened here and kept for the object's whole lifetime, so a failure
            // to connect surfaces as an exception from the constructor.
            this.sqlConnection = new SqlConnection(ConnectionStringProvider.Current.ConnectionString);
            this.sqlConnection.Open();
            this.tableName = this.GetTrackingTableName(jobNumber, sequenceNumber, jobName);
        }

        public void Dispose()
        {
            this.sqlConnection.Dispose();
        }

        public virtual void InsertIntoRecordTrackingTable(Guid databaseKey, Guid? datasetKey)
        {
            var tableName = this.tableName;

            using (var command = new SqlCommand(string.Format(ProcessedRecordService.InsertIntoRecordTrackingTableSql, tableName), this.sqlConnection))
            {
                command.Parameters.AddWithValue("databaseKey", databaseKey);
                // A missing DatasetKey is sent as DBNull so the column holds SQL NULL, which is
                // the marker the deletion query selects on.
                if (!datasetKey.HasValue)
                {
                    command.Parameters.AddWithValue("datasetKey", DBNull.Value);
                }
                else
                {
                    command.Parameters.AddWithValue("datasetKey", datasetKey);
                }

                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException e)
                {
                    // A repeated DatabaseKey breaks the unique index; the message text check
                    // treats that case as already recorded and returns quietly, while any other
                    // SQL error is rethrown.
                    if (e.Message.Contains("Cannot insert duplicate key row"))
                    {
                        return;
                    }

                    throw;
                }
            }
        }

        public virtual bool DoesKeyExistInRecordTrackingTable(Guid databaseKey)
        {
            using (var command = new SqlCommand($"SELECT COUNT(*) FROM {this.tableName} WHERE DatabaseKey = @databaseKey", this.sqlConnection))
            {
                command.Parameters.AddWithValue("databaseKey", databaseKey);
                // COUNT(*) comes back as an int, and any count above zero means the key was
                // recorded earlier.
                return (int)command.ExecuteScalar() > 0;
            }
        }

        public virtual List<Guid> GetRecordsForDeletionProcess()
        {
            var keys = new List<Guid>();
            using (var command = new SqlCommand(string.Format(ProcessedRecordService.GetRecordTrackingTableDeletionsSql, this.tableName), this.sqlConnection))
            {
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Only column 0, DatabaseKey, is kept; the WHERE clause already limits
                        // rows to a null DatasetKey, and keys arrive sorted by DatabaseKey.
                        keys.Add((Guid)reader.GetValue(0));
                    }
                }
            }

            return keys;
        }

        public void CreateRecordTrackingTable()
        {
            using (var command = new SqlCommand(string.Format(ProcessedRecordService.CreateRecordTrackingTableSql, this.tableName), this.sqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        public void DropRecordTrackingTable()
        {
            using (var command = new SqlCommand(string.Format(ProcessedRecordService.DropRecordTrackingTableSql, this.tableName), this.sqlConnection))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Strips every character that is not an ASCII letter or digit. For example, "Order
        /// Import!", 12 and 3 give "[OrderImport_12_3]". Two names that differ only in stripped
        /// characters share a table.
        /// </summary>
        private string GetTrackingTableName(int jobNumber, int jobSequence, string jobName)
        {
            var regex = new Regex("[^a-zA-Z0-9]");
            return "[" + regex.Replace(jobName, string.Empty) + "_" + jobNumber + "_" + jobSequence + "]";
        }
    }
}
