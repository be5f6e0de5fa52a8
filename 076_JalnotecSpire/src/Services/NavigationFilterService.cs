namespace Jalnotec.Spire.Services
{
    using System.Collections.Generic;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Spire;

    using Newtonsoft.Json.Linq;

    /// <summary>
    /// Runs a page type's navigation filters (written from its callers: the content search's
    /// <c>SpireContentPageFilterService</c>). Each filter is the <see cref="INavigationFilter"/>
    /// registered under the filter's name, its properties (such as IsAuthorizedNavigationFilter's)
    /// set from the page type's definition; the first filter that answers decides.
    /// The page types' filter definitions are not in the source, so no page type names any filter.
    /// </summary>
    public class NavigationFilterService : INavigationFilterService, IDependency
    {
        public NavigationFilterResult ApplyFilters(string pageType, NavigationFilterParameter parameter)
        {
            foreach (var filter in this.GetFiltersDictionary(pageType))
            {
                var navigationFilter = DependencyLocator.Current.GetInstance<INavigationFilter>(filter.Key);
                var properties = navigationFilter.GetType().GetProperty("Properties");
                if (properties != null && filter.Value != null)
                {
                    properties.SetValue(navigationFilter, filter.Value.ToObject(properties.PropertyType));
                }

                var result = navigationFilter.Apply(parameter);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

        public Dictionary<string, JObject> GetFiltersDictionary(string name)
        {
            return new Dictionary<string, JObject>();
        }
    }
}
