/*
 * Contract for a named dependency that builds one Elasticsearch analyzer definition.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch.Analyzers
{
    public interface IAnalyzer : IDependency
    {
        string Name { get; }

        AnalyzerBase Create();
    }
}
