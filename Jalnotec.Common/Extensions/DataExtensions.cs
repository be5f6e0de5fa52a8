namespace Jalnotec.Common.Extensions
{
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.SqlClient;
    using System.Linq;

    public static class DataExtensions
    {
        /// <summary>
        /// The rows of the reader's current result set, read as they are enumerated; each row is
        /// the reader itself, valid until the next one is read.
        /// </summary>
        public static IEnumerable<IDataRecord> EnumerateResults(this IDataReader reader)
        {
            while (reader.Read())
            {
                yield return reader;
            }
        }

        /// <summary>
        /// Copies the rows, each holding the values of columnNames in order, into tableName over
        /// the open connection, and returns how many rows were sent. The rows are read once. Off SQL
        /// Server each row is inserted by a parameterised statement.
        /// </summary>
        public static int BulkUpload(this DbConnection connection, string tableName, IEnumerable<object[]> rows, string[] columnNames)
        {
            if (!(connection is SqlConnection))
            {
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = $"insert into {tableName} ({string.Join(", ", columnNames)}) values ({string.Join(", ", columnNames.Select((o, i) => "@p" + i))})";
                    var count = 0;
                    foreach (var row in rows)
                    {
                        command.Parameters.Clear();
                        for (var i = 0; i < row.Length; i++)
                        {
                            var parameter = command.CreateParameter();
                            parameter.ParameterName = "p" + i;
                            parameter.Value = row[i];
                            command.Parameters.Add(parameter);
                        }

                        count += command.ExecuteNonQuery();
                    }

                    return count;
                }
            }

            using (var table = new DataTable(tableName))
            using (var bulkCopy = new SqlBulkCopy((SqlConnection)connection) { DestinationTableName = tableName, BulkCopyTimeout = 0 })
            {
                foreach (var columnName in columnNames)
                {
                    table.Columns.Add(columnName, typeof(object));
                    bulkCopy.ColumnMappings.Add(columnName, columnName);
                }

                foreach (var row in rows)
                {
                    table.Rows.Add(row);
                }

                bulkCopy.WriteToServer(table);
                return table.Rows.Count;
            }
        }

        /// <summary>
        /// Runs a statement against the context's database and returns the rows it changed. Off SQL
        /// Server, the brackets around names are dropped, so that the database folds them as it
        /// folds the names of the tables it made.
        /// </summary>
        public static int ExecuteNonQuery(this System.Data.Entity.Database database, string sql)
        {
            return database.ExecuteSqlCommand(database.Connection is SqlConnection ? sql : System.Text.RegularExpressions.Regex.Replace(sql, @"\[(\w+)\]", "$1"));
        }
    }
}
