/*
 * Extends the shared search client with a NEST client chosen by index type.
 */
namespace Jalnotec.Search.ElasticsearchV7
{
	using Jalnotec.Search.Shared;

	using Nest;

	public interface IElasticsearchClient : ISearchClient
	{
		IElasticClient NestElasticClient(string indexType);
	}
}
