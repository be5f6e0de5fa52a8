/*
 * Declares a content search over a query string, with pageSize defaulting to 10.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Search;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IContentSearchProvider : IDependency, IExtension
    {
        ContentSearchResult Search(string query, int pageSize = 10);
    }
}
