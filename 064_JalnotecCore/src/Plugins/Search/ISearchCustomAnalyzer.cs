/*
 * Declares a source of SearchBoostAnalyzer entries from a parameterless call.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ISearchCustomAnalyzer : IDependency
    {
        IEnumerable<SearchBoostAnalyzer> GetSearchBoostAnalyzers();
    }
}
