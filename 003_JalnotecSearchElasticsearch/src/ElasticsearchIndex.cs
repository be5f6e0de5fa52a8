/*
 * Holds the process-wide Elasticsearch client and the index alias that every instance shares. The
 * alias is derived from the database name in the connection string. The client is built once, on
 * first use, from the configured server URL, with that alias as its default index.
 * GetDefaultSettings is the one place where connection settings are assembled.
 */
using Elasticsearch.Net;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Providers;
using Nest;
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace Jalnotec.Search.Elasticsearch
{
    using Jalnotec.Core.Interfaces.Dependency;

    public class ElasticsearchIndex : IElasticsearchIndex, IDependency
    {
        private static readonly TimeSpan DefaultRequestTimeout = new TimeSpan(0, 15, 0);

        private static readonly Lazy<string> ServerUrl = new Lazy<string>(() => AppSettingProvider.Current["Elasticsearch5ServerUrl"]);

        /// <summary>
        /// Each run of non-alphanumeric characters becomes one underscore and the result is
        /// lowercased. For example, an initial catalog of "Shop-DB.Live" gives "shop_db_live".
        /// </summary>
        private static readonly Lazy<string> IndexAlias = new Lazy<string>(delegate
        {
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(ConnectionStringProvider.Current.ConnectionString);
            return (Regex.Replace(sqlConnectionStringBuilder.InitialCatalog, "[^0-9a-zA-Z]+", "_") ?? "").ToLower();
        });

        /// <summary>
        /// Lazy&lt;T&gt; in its default mode caches a thrown exception. If the URL is blank or
        /// construction fails, every later Client access rethrows the same error until the process
        /// restarts.
        /// </summary>
        private static readonly Lazy<IElasticClient> ElasticClient = new Lazy<IElasticClient>(delegate
        {
            try
            {
                if (ServerUrl.Value.IsBlank())
                {
                    throw new ArgumentException("There is not currently a setting for 'Elasticsearch5ServerUrl' in the AppSettings section of your web.config.");
                }

                return new ElasticClient(GetDefaultSettings(ServerUrl.Value));
            }
            catch (Exception ex)
            {
                LogHelper.ForType(typeof(ElasticsearchIndex)).Error("Failed to initialize ElasticsearchIndex", ex);
                throw;
            }
        });

        public IElasticClient Client => ElasticClient.Value;

        public string Alias => IndexAlias.Value;

        private const string SearchUrlSettingName = "Elasticsearch5ServerUrl";

        /// <summary>
        /// Uses a single-node pool with camel-cased field names and the shared alias as the default
        /// index. The timeout falls back to 15 minutes. The optional connection lets callers
        /// substitute the transport.
        /// </summary>
        internal static ConnectionSettings GetDefaultSettings(string serverUrl, TimeSpan? requestTime = null, IConnection connection = null)
        {
            return new ConnectionSettings(
                new SingleNodeConnectionPool(
                    new Uri(serverUrl)), connection)
                .RequestTimeout(requestTime ?? DefaultRequestTimeout)
                .DefaultFieldNameInferrer(o => o.ToCamelCase())
                .DefaultIndex(IndexAlias.Value);
        }
    }
}
