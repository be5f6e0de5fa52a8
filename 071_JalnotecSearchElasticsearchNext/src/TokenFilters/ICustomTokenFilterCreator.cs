/*
 * Contract for a source of one custom token filter, identified by Name.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.TokenFilters
{
    public interface ICustomTokenFilterCreator : IDependency, IExtension
    {
        string Name { get; }

        ITokenFilter Create();
    }
}
