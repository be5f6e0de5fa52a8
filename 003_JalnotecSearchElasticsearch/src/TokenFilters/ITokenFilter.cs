/*
 * Contract for a named dependency that builds one Elasticsearch token filter definition.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    public interface ITokenFilter : IDependency
    {
        string Name { get; }

        TokenFilterBase Create();
    }
}
