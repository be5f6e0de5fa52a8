/*
 * Declares a dependency that returns the Elasticsearch content documents for a given Guid version.
 */
using Jalnotec.Core.Interfaces.Dependency;
using System;
using System.Collections.Generic;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Index
{
    public interface IElasticsearchContentRepository : IDependency
    {
        IEnumerable<ElasticsearchContent> GetElasticsearchContents(Guid version);
    }
}
