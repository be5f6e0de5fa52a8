/*
 * Holds one Elasticsearch client, created in the constructor and exposed read-only, so each index
 * instance keeps its own client.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchV7.Client;

namespace Jalnotec.Search.ElasticsearchV7
{
    public class ElasticsearchIndex : IElasticsearchIndex, IDependency
    {
        public ElasticsearchIndex()
        {
            this.Client = new ElasticsearchClient();
        }

        public IElasticsearchClient Client { get; }
    }
}
