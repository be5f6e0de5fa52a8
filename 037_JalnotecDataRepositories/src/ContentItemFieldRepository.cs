/*
 * Loads content item fields by content key, either in batches that keep each query under the SQL
 * parameter limit or only for keys that have something newer than a given date. On SQL Server the
 * newer-than check runs in a stored procedure fed a table-valued parameter. On other databases it
 * is done in memory over the batched query.
 */
namespace Jalnotec.Data.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.Data.Repositories.Interfaces;

    public class ContentItemFieldRepository : Repository<ContentItemField>, IContentItemFieldRepository
    {
        public IList<ContentItemField> GetPagedContentItemFields(IQueryable<ContentItemField> queryable, IList<int> contentKeys)
        {
            // Max SQL query limit is 2100 parameters, so the keys are queried in batches of at most 1500.
            var contentItemFields = new List<ContentItemField>();
            // For example, 3200 keys give ceil(2.13) = 3 batches of 1500, 1500 and 200; zero keys
            // run no query and return an empty list.
            var batchCount = Math.Ceiling(contentKeys.Count / 1500.0);
            for (var i = 0; i < batchCount; i++)
            {
                var contentKeysBatch = contentKeys.Skip(1500 * i).Take(1500);
                // Each batch runs as its own query, and results are appended in batch order.
                contentItemFields.AddRange(queryable.WhereContains(o => o.ContentKey, contentKeysBatch));
            }

            return contentItemFields;
        }

        public IEnumerable<ContentItemField> GetContentItemFieldsIfNewer(
            IEnumerable<KeyValuePair<int, DateTimeOffset>> contentKeys,
            DateTimeOffset? publishOn = null)
        {
            // Null input, and empty input below, return an empty sequence without touching the
            // database.
            if (contentKeys == null)
            {
                return Enumerable.Empty<ContentItemField>();
            }

            // The rows become the table-valued parameter for the procedure; on the other path they
            // only serve the emptiness check.
            var dataTable = new DataTable();
            dataTable.Columns.Add("ContentKey", typeof(int));
            dataTable.Columns.Add("PublishOn", typeof(DateTimeOffset));

            foreach (var keyValuePair in contentKeys)
            {
                dataTable.Rows.Add(keyValuePair.Key, keyValuePair.Value);
            }

            if (dataTable.Rows.Count == 0)
            {
                return Enumerable.Empty<ContentItemField>();
            }

            if (!DbConnectionFactory.IsSqlServer)
            {
                // The procedure's work without it: every field (as of publishOn) of each key that
                // has a field newer than the key's date.
                var newerThan = contentKeys.GroupBy(o => o.Key).ToDictionary(o => o.Key, o => o.First().Value);
                // With publishOn set, only fields published at or before it are loaded; fields
                // with a null PublishOn are then excluded.
                var fields = this.GetPagedContentItemFields(this.GetTable().Where(o => publishOn == null || o.PublishOn <= publishOn), newerThan.Keys.ToList());
                return fields.GroupBy(o => o.ContentKey)
                    .Where(o => o.Any(f => f.PublishOn > newerThan[o.Key] || (publishOn == null && f.PublishOn == null)))
                    .SelectMany(o => o).ToList();
            }

            // The table's columns go in the order ContentKey, PublishOn as the
            // dbo.ContentKeyPublishOnList type, and a null publishOn is sent as DBNull.
            return this.DataProvider.SqlQuery<ContentItemField>("exec dbo.GetContentItemFieldsIfNewer @ContentKeyList, @PublishOn", new Collection<IDbDataParameter>
            {
                new SqlParameter("@ContentKeyList", SqlDbType.Structured) { Value = dataTable, TypeName = "dbo.ContentKeyPublishOnList" },
                new SqlParameter("@PublishOn", publishOn ?? (object)DBNull.Value)
            }, false, 90);
        }
    }
}
