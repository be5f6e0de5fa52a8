/*
 * Declares a content index build with the same optional index name and log callback as the
 * category indexer.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;


namespace Jalnotec.Core.Plugins.Search
{
    public interface IContentSearchIndexer : IDependency, IExtension
    {
        void BuildIndex(string indexName = null, Action<string> logMessage = null);
    }
}
