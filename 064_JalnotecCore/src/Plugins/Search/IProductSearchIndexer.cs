/*
 * Declares a product index build whose five parameters are all optional: an index name, an
 * incremental flag defaulting to false, message and warning loggers, and a search provider name.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IProductSearchIndexer : IDependency, IExtension
    {
        void BuildProductSearchIndex(string indexName = null, bool incremental = false, Action<string> logMessage = null, Action<string> logWarning = null, string searchProvider = null);
    }
}
