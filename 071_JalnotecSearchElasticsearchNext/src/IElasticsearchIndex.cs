/*
 * Exposes the Elasticsearch client that an index works through.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.ElasticsearchNext
{
    public interface IElasticsearchIndex : IDependency
    {
        IElasticsearchClient Client { get; }
    }
}
