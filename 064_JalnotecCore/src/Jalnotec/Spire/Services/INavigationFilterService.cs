/*
 * Declares a service that applies navigation filters for a page type and returns named filter sets
 * as Newtonsoft JSON objects keyed by string.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Spire;
using Newtonsoft.Json.Linq;

namespace Jalnotec.Spire.Services
{
    public interface INavigationFilterService : IDependency
    {
        NavigationFilterResult ApplyFilters(string pageType, NavigationFilterParameter parameter);

        Dictionary<string, JObject> GetFiltersDictionary(string name);
    }
}
