/*
 * Supplies one NEST token filter together with the name it goes under.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.Elasticsearch.TokenFilters
{
    public interface ICustomTokenFilterCreator : IDependency, IExtension
    {
        string Name { get; }

        ITokenFilter Create();
    }
}
