/*
 * Extends the shared search client with a NEST client chosen per index type.
 */
using Jalnotec.Search.Shared;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext
{
    public interface IElasticsearchClient : ISearchClient
    {
        IElasticClient NestElasticClient(string indexType);
    }
}
