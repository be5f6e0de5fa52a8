/*
 * Declares an index build keyed by an index type string, with an optional partial flag and
 * loggers, plus an existence check.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ISearchIndexBuilder : IDependency, IExtension
    {
        void Build(string indexType, bool isPartial = false, Action<string> logger = null, Action<string> logWarning = null);

        bool IndexExists(string indexType = null);
    }
}
