using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Providers;
using Nest;

namespace Jalnotec.Admin.ElasticSearchLogs
{
    /// <summary>
    /// The log documents of the index that SpireLogsRepository reads (app settings SpireLogsServerUrl and
    /// SpireLogsIndexPattern), through NEST. NEST translates no LINQ: the query is deferred, and when it is
    /// enumerated one search reads the documents (at most Elasticsearch's result window) and the query runs
    /// over them in memory. A document's id is its Id.
    /// </summary>
    public class ElasticSearchLogsRepository : IElasticSearchLogsRepository
    {
        private const int ResultWindow = 10000;

        public IQueryable<T> GetTable<T>()
            where T : ElasticSearchLog
        {
            var serverUrl = AppSettingProvider.Current["SpireLogsServerUrl"];
            var indexPattern = AppSettingProvider.Current["SpireLogsIndexPattern"];
            if (serverUrl.IsBlank())
            {
                throw new Exception("There was no AppSetting for SpireLogsServerUrl which is required to retrieve the logs.");
            }

            if (indexPattern.IsBlank())
            {
                throw new Exception("There was no AppSetting for SpireLogsIndexPattern which is required to retrieve the logs.");
            }

            return Read<T>(new ElasticClient(new ConnectionSettings(new Uri(serverUrl))), indexPattern).AsQueryable();
        }

        private static IEnumerable<T> Read<T>(IElasticClient client, string indexPattern)
            where T : ElasticSearchLog
        {
            var response = client.Search<T>(s => s.Index(indexPattern).Size(ResultWindow).Query(q => q.MatchAll()));
            if (!response.IsValid)
            {
                throw new Exception("The log index could not be read: " + response.DebugInformation, response.OriginalException);
            }

            foreach (var hit in response.Hits)
            {
                hit.Source.Id = hit.Id;
                yield return hit.Source;
            }
        }
    }
}
