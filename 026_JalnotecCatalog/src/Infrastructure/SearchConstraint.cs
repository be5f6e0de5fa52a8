/*
 * Acts as a route constraint that accepts a "searchPath" route value only when it is a single
 * segment naming one of the search paths from the search path builder, compared
 * case-insensitively. An "api" microsite, paths containing a slash, and the segments "api" and
 * "admin" are rejected. The result is cached for 30 seconds per lowercased segment.
 */
namespace Jalnotec.Catalog.Infrastructure
{
    using System;
    using System.Linq;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.Catalog;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Extensions;
    using Jalnotec.WebFramework.Routing;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Routing;

    public class SearchConstraint : ISearchConstraint
    {
        protected readonly ISearchPathBuilder SearchPathBuilder;
        protected readonly Core.Interfaces.Plugins.Caching.ICacheManager CacheManager;

        public SearchConstraint(ISearchPathBuilder searchPathBuilder, Core.Interfaces.Plugins.Caching.ICacheManager cacheManager)
        {
            this.SearchPathBuilder = searchPathBuilder;
            this.CacheManager = cacheManager;
        }

        public bool Match(HttpContext httpContext, IRouter route, string parameterName, RouteValueDictionary values, RouteDirection routeDirection)
        {
            if (values["microsite"] != null && values["microsite"].ToString().EqualsIgnoreCase("api"))
            {
                return false;
            }

            var searchPathValues = (values["searchPath"]?.ToString() ?? string.Empty).Split('/');
            // Any slash disqualifies the path. For example, "search/extra" splits into two parts
            // and is rejected, and so is a trailing "search/", which splits into "search" and "".
            if (searchPathValues.Length > 1)
            {
                return false;
            }

            var urlSegment = searchPathValues[0];

            if (urlSegment.EqualsIgnoreCase("api") || urlSegment.EqualsIgnoreCase("admin"))
            {
                return false;
            }

            // The builder is only called on a cache miss. Because the comparison ignores case, the
            // lowercased key gives the same answer for every casing.
            return this.CacheManager.Get($"SearchConstraint_{urlSegment.ToLower()}", () => this.SearchPathBuilder.GetValidSearchPaths().Any(o => urlSegment.EqualsIgnoreCase(o)), TimeSpan.FromSeconds(30));
        }
    }
}
