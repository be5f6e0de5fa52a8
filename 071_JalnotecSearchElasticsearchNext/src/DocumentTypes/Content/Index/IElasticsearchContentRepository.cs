/*
 * Supplies content documents for indexing, selected by the Guid version value given by the caller.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Index
{
    public interface IElasticsearchContentRepository : IDependency
    {
        IEnumerable<ElasticsearchContent> GetElasticsearchContents(Guid version);
    }
}
