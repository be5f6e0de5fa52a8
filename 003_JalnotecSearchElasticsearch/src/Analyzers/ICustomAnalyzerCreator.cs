/*
 * Supplies one NEST custom analyzer together with the name it goes under.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch.Analyzers
{
    public interface ICustomAnalyzerCreator : IDependency, IExtension
    {
        string Name { get; }

        ICustomAnalyzer Create();
    }
}
