/*
 * Builds an index by type, optionally partially, logging through an optional callback.
 */
using System;

using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ISearchIndexBuilder : IDependency
    {
        void Build(string indexType, bool isPartial = false, Action<string> logger = null);
        bool IndexExists();
    }
}
