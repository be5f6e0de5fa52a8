/*
 * Declares category search by a criteria string, with the page size defaulting to 10.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface ICategorySearchProvider : IDependency
    {
        CategorySearchResult GetSearchResults(string criteria, int pageSize = 10);
    }
}
