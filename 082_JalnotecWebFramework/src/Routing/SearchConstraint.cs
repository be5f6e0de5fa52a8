/*
 * Matches when the searchPath route value is a single segment equal, ignoring case, to one of the
 * paths the search path builder reports as valid. The api microsite, multi-segment values and the
 * reserved api and admin segments are refused before the cached lookup.
 */
namespace Jalnotec.WebFramework.Routing
{
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Routing;

    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.Catalog;

    public class SearchConstraint : ISearchConstraint
    {
        protected readonly ISearchPathBuilder SearchPathBuilder;
        protected readonly ICacheManager CacheManager;

        public SearchConstraint(ISearchPathBuilder searchPathBuilder, ICacheManager cacheManager)
        {
            this.SearchPathBuilder = searchPathBuilder;
            this.CacheManager = cacheManager;
        }

        public bool Match(HttpContextBase httpContext, Route route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            var searchPath = (values["searchPath"]?.ToString() ?? string.Empty).Split(new[] {'/'});
            // Any slash disqualifies the value: "search/shoes" splits into two parts and fails. A
            // missing value becomes one empty part and goes on to the checks below.
            if (searchPath.Length > 1)
            {
                return false;
            }

            var urlSegment = searchPath[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // The answer is stored per lowercased segment, and a 30-second span is passed to the
            // cache manager.
            return this.CacheManager.Get("SearchConstraint_" + urlSegment.ToLower(),
                () => this.SearchPathBuilder.GetValidSearchPaths().Any(o => urlSegment.EqualsIgnoreCase(o)), TimeSpan.FromSeconds(30));
        }
    }
}
