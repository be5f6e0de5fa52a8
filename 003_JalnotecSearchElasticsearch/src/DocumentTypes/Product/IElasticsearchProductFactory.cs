/*
 * Converts an indexable product of type T into a new Elasticsearch product document of type TR,
 * resolved as a dependency.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product
{
    public interface IElasticsearchProductFactory<in T, out TR> : IDependency
        where T : IndexableProduct
        where TR : ElasticsearchProduct, new()
    {
        TR Create(T indexableProduct);
    }
}
