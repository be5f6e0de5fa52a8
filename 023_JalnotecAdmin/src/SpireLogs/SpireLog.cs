/*
 * One log entry read from Elasticsearch through ElasticLinq. CustomElasticMapping maps Id,
 * ContainerName, NamespaceName and Timestamp onto the documents' own field names.
 */
using System;

namespace Jalnotec.Admin.SpireLogs
{
    public class SpireLog : ElasticLinq.Request.Visitors.HasId
    {
        [ElasticLinq.NotAnalyzed]
        public string Id { get; set; }

        public string ContainerName { get; set; }

        public string NamespaceName { get; set; }

        public string Stack { get; set; }

        public string Level { get; set; }

        public DateTimeOffset Timestamp { get; set; }

        public string Message { get; set; }
    }
}
