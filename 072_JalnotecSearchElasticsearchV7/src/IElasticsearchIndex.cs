/*
 * Exposes the Elasticsearch client through which an index works.
 */
namespace Jalnotec.Search.ElasticsearchV7
{
	using Jalnotec.Core.Interfaces.Dependency;

	public interface IElasticsearchIndex : IDependency
	{
		IElasticsearchClient Client { get; }
	}
}
