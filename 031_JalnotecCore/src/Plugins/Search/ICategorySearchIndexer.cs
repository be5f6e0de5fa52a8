/*
 * Declares building a category search index, with an optional index name and an optional logging
 * callback.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ICategorySearchIndexer : IDependency
    {
        void BuildIndex(string indexName = null, Action<string> logMessage = null);
    }
}
