/*
 * Gives the search path for a language, and lists every search path treated as valid.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Plugins.Catalog
{
    public interface ISearchPathBuilder : IDependency, IExtension
    {
        IEnumerable<string> GetValidSearchPaths();

        string GetSearchPath(Language language = null);
    }
}
