/*
 * Declares building the product search index, optionally incremental, with an optional index name
 * and log callback.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IProductSearchIndexer : IDependency
    {
        void BuildProductSearchIndex(string indexName = null, bool incremental = false, Action<string> logMessage = null);
    }
}
