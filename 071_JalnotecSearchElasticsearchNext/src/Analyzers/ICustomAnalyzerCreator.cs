/*
 * Contract for a source of one named custom analyzer. Create may return null, as the ngram creator
 * does.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.Analyzers
{
    public interface ICustomAnalyzerCreator : IDependency, IExtension
    {
        string Name { get; }

        ICustomAnalyzer Create();
    }
}
