/*
 * Declares content search by the query string q, with the page size defaulting to 10.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Search
{
    public interface IContentSearchProvider : IDependency
    {
        ContentSearchResult Search(string q, int pageSize = 10);
    }
}
