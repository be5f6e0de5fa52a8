/*
 * Returns the products to index as type T. The incremental flag is passed through to the
 * implementation.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    public interface IIndexableProductRepository : IDependency
    {
        IEnumerable<T> GetProducts<T>(bool incremental) where T : class;
    }
}
