/*
 * Holds a single Elasticsearch client, created in the constructor and exposed read-only, so every
 * caller of one instance shares that client.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.ElasticsearchNext.Client;

namespace Jalnotec.Search.ElasticsearchNext
{
    public class ElasticsearchIndex : IElasticsearchIndex
    {
        public ElasticsearchIndex()
        {
            Client = new ElasticsearchClient();
        }

        public IElasticsearchClient Client { get; }
    }
}
