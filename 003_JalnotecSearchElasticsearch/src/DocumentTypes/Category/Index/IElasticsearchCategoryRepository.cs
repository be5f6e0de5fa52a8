/*
 * Declares a dependency that returns the Elasticsearch category documents for a given Guid
 * version.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Index
{
    public interface IElasticsearchCategoryRepository : IDependency
    {
        IEnumerable<ElasticsearchCategory> GetElasticsearchCategories(Guid version);
    }
}
