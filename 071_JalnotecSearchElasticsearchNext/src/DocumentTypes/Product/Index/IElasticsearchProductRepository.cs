/*
 * Supplies product documents for indexing as three separate sets, each selected by a Guid version
 * value: incremental products, all products, and deactivated products.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index
{
    public interface IElasticsearchProductRepository : IDependency
    {
        IEnumerable<ElasticsearchProduct> GetIncrementalElasticsearchProducts(Guid version);

        IEnumerable<ElasticsearchProduct> GetAllElasticsearchProducts(Guid version);

        IEnumerable<ElasticsearchProduct> GetDeactivatedElasticsearchProducts(Guid version);
    }
}
