/*
 * Gives callers a query over log documents in an Elasticsearch index that runs only when
 * enumerated. GetTable reads the server URL, index pattern and namespace from app settings on
 * every call and throws when any of them is blank. It then builds an ElasticLinq context with
 * CustomElasticMapping and a logger that forwards warnings and errors. The returned query already
 * keeps only entries that have a level, belong to the configured namespace, and come from
 * containers whose names start with "spire-". Callers can add further filters before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ElasticLinq;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.SpireLogs
{
    public class SpireLogsRepository : ISpireLogsRepository, IDependency
    {
        public IQueryable<SpireLog> GetTable()
        {
            var serverUrl = AppSettingProvider.Current["SpireLogsServerUrl"];
            var indexPattern = AppSettingProvider.Current["SpireLogsIndexPattern"];
            var spireLogsNamespaceName = AppSettingProvider.Current["SpireLogsNamespaceName"];
            // All three settings are checked before a connection is built, so a missing one fails
            // here rather than when the query is enumerated.
            if (serverUrl.IsBlank())
            {
                throw new Exception("There was no AppSetting for SpireLogsServerUrl which is required to retrieve SpireLogs.");
            }

            if (indexPattern.IsBlank())
            {
                throw new Exception("There was no AppSetting for SpireLogsIndexPattern which is required to retrieve SpireLogs.");
            }

            if (spireLogsNamespaceName.IsBlank())
            {
                throw new Exception("There was no AppSetting for SpireLogsNamespaceName which is required to retrieve SpireLogs.");
            }

            var elasticLinqConnection = new ElasticConnection(new Uri(serverUrl), index: indexPattern);

            // These filters are translated to Elasticsearch field names through
            // CustomElasticMapping. For example, NamespaceName becomes
            // kubernetes.namespace_name.keyword.
            var query = new ElasticContext(elasticLinqConnection, new CustomElasticMapping(), new SpireLogsRepositoryLogger()).Query<SpireLog>().Where(o =>
                o.Level != null
                && o.NamespaceName == spireLogsNamespaceName
                && o.ContainerName.StartsWith("spire-"));

            return query;
        }

        private class SpireLogsRepositoryLogger : ElasticLinq.Logging.ILog
        {
            public void Log(ElasticLinq.Logging.TraceEventType type, Exception ex, IDictionary<string, object> additionalInfo, string messageFormat, params object[] args)
            {
                // Trace events other than Warning and Error are dropped, and warnings are logged
                // at error level too.
                if (type == ElasticLinq.Logging.TraceEventType.Warning || type == ElasticLinq.Logging.TraceEventType.Error)
                {
                    LogHelper.For(this).Error(string.Format(messageFormat, args), ex);
                }
            }
        }
    }
}
