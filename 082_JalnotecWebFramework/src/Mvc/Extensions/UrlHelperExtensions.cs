/*
 * URL helpers for themed layouts and content, checksum-versioned asset URLs, and navigation links.
 * VersionCacheQueryString appends a file checksum as a v parameter and caches each checksum for
 * one minute, so edited files get new URLs.
 */
using System;
using System.Web.Mvc;
using System.Web.Routing;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Mvc.Extensions
{
    public static class UrlHelperExtensions
    {
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static string ThemedLayout(this UrlHelper urlHelper, string layoutName)
        {
            return DependencyLocator.Current.GetInstance<IThemedFileLocator>().FindViewInCurrentTheme(
                layoutName,
                urlHelper.RequestContext.RouteData);
        }

        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static string ThemedContent(this UrlHelper urlHelper, string webPath)
        {
            string content = DependencyLocator.Current.GetInstance<IThemedFileLocator>().FindFileInCurrentTheme(webPath);
            // A blank result is returned unchanged instead of going through Content.
            if (content.IsBlank())
            {
                return content;
            }

            return urlHelper.Content(content);
        }

        public static string VersionCacheQueryString(this UrlHelper urlHelper, string webPath)
        {
            // Copies the original path for the lambda, because webPath itself is extended below.
            var propertyName = "CheckSum_" + webPath;
            string innerWebPath = webPath;

            string checkSum = DependencyLocator.Current.GetInstance<ICacheManager>()
                .Get(
                    propertyName,
                    () =>
                    {
                        string url = innerWebPath;

                        // Relative paths get a fixed host and lose their "~", so UriBuilder can
                        // parse them. Only the Path part is kept, which drops the host and any
                        // query. Example: "~/js/app.js?x=1" gives path "/js/app.js".
                        if (!innerWebPath.ToLower().StartsWith("http:") && !innerWebPath.ToLower().StartsWith("https:"))
                        {
                            url = "http://www.example.com" + innerWebPath.TrimStart('~');
                        }

                        string path = new UriBuilder(url).Path;

                        var systemResourceFileProvider = DependencyLocator.Current.GetInstance<ISystemResourceFileProvider>();
                        // System resources are checksummed from their stream. Everything else is
                        // mapped to a disk path first.
                        if (systemResourceFileProvider.IsSystemResourcePath(path))
                        {
                            return FileHelper.Current.GenerateChecksum(systemResourceFileProvider.Open(path));
                        }

                        return FileHelper.Current.GenerateChecksum(PathProvider.Current.MapPath(path));
                    },
                    TimeSpan.FromMinutes(1));

            // Example: "~/js/app.js?x=1" becomes "~/js/app.js?x=1&v=" followed by the checksum,
            // while "~/site.css" becomes "~/site.css?v=" followed by the checksum.
            if (webPath.Contains("?"))
            {
                webPath += "&v=";
            }
            else
            {
                webPath += "?v=";
            }

            return webPath + checkSum;
        }

        /// <summary>
        /// A DTO without route values uses its literal Url. Otherwise the area-aware route lookup
        /// decides, and if no route matches the result is an empty string.
        /// </summary>
        public static string Link(this UrlHelper urlHelper, NavLinkDto navLinkDto)
        {
            if (navLinkDto.RouteValues == null)
            {
                return navLinkDto.Url;
            }

            var virtualPathForArea = System.Web.Mvc.RouteCollectionExtensions.GetVirtualPathForArea(RouteTable.Routes, urlHelper.RequestContext, navLinkDto.RouteValues);
            if (virtualPathForArea != null)
            {
                return virtualPathForArea.VirtualPath;
            }

            return string.Empty;
        }
    }
}
