/*
 * Declares a category search over criteria text, with pageSize defaulting to 10.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ICategorySearchProvider : IDependency, IExtension
    {
        CategorySearchResult GetSearchResults(string criteria, int pageSize = 10);
    }
}
