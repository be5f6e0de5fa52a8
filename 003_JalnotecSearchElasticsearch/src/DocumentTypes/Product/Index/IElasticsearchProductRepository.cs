/*
 * Declares three ways to fetch Elasticsearch product documents for a Guid version: an incremental
 * set, the full set and the deactivated set.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index
{
    public interface IElasticsearchProductRepository : IDependency
    {
        IEnumerable<ElasticsearchProduct> GetIncrementalElasticsearchProducts(Guid version);

        IEnumerable<ElasticsearchProduct> GetAllElasticsearchProducts(Guid version);

        IEnumerable<ElasticsearchProduct> GetDeactivatedElasticsearchProducts(Guid version);
    }
}
