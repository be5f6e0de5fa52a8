/*
 * Adds UrlHelper extensions for MVC views. They resolve files in the current theme, append a
 * checksum-based version query string to asset paths, and turn navigation links into URLs.
 * Services are resolved through DependencyLocator on each call.
 */
using System;
using System.Web.Mvc;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Helpers;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Plugins.SystemResources;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Extensions
{
    public static partial class UrlHelperExtensions
    {
        [Obsolete("This does not work when a theme is loaded from a theme source.")]
        public static string ThemedContent(this UrlHelper urlHelper, string webPath)
        {
            var themedFileLocator = DependencyLocator.Current.GetInstance<IThemedFileLocator>();

            var themedPath = themedFileLocator.FindFileInCurrentTheme(webPath);

            // A blank theme lookup is returned as-is, without going through Content.
            if (themedPath.IsBlank())
            {
                return themedPath;
            }

            return urlHelper.Content(themedPath);
        }

        /// <summary>
        /// Appends "v=" with the file's checksum, which is cached per path for one minute, so the
        /// URL changes when the file's content does. Example: "/a.css?x=1" becomes
        /// "/a.css?x=1&amp;v=" plus the checksum.
        /// </summary>
        public static string VersionCacheQueryString(this UrlHelper urlHelper, string webPath)
        {
            var cacheKey = "CheckSum_" + webPath;
            // The factory reads this copy, so appending the query string to webPath later does not
            // change the path it checksums.
            var innerWebPath = webPath;
            var checksum = DependencyLocator.Current.GetInstance<ICacheManager>().Get(cacheKey, () =>
            {
                var fullPath = innerWebPath;
                if (!innerWebPath.ToLower().StartsWith("http:") && !innerWebPath.ToLower().StartsWith("https:"))
                {
                    // Relative paths lose their leading "~" and gain a scheme and host, so
                    // UriBuilder can parse them. Example: "~/css/site.css" gives the Path
                    // "/css/site.css".
                    fullPath = "http://www.example.com" + innerWebPath.TrimStart('~');
                }

                var uri = new UriBuilder(fullPath);

                var absolutePath = uri.Path;

                var systemResourceFileProvider = DependencyLocator.Current.GetInstance<ILegacySystemResourceFileProvider>();

                // System resource paths are checksummed from their stream, and other paths from
                // the file the theme provider maps them to.
                return systemResourceFileProvider.IsSystemResourcePath(absolutePath)
                    ? FileHelper.Current.GenerateChecksum(systemResourceFileProvider.Open(absolutePath))
                    : FileHelper.Current.GenerateChecksum(DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>().MapPath(absolutePath));
            }, TimeSpan.FromMinutes(1));

            if (webPath.Contains("?"))
            {
                webPath += "&v=";
            }
            else
            {
                webPath += "?v=";
            }

            return webPath + checksum;
        }

        /// <summary>
        /// A link without RouteValues uses its raw Url. Otherwise the global route table builds the
        /// path, and an empty string is returned when no route matches.
        /// </summary>
        public static string Link(this UrlHelper urlHelper, NavLinkDto navLinkDto)
        {
            if (navLinkDto.RouteValues == null)
            {
                return navLinkDto.Url;
            }

            var link = System.Web.Mvc.RouteCollectionExtensions.GetVirtualPathForArea(System.Web.Routing.RouteTable.Routes, urlHelper.RequestContext, navLinkDto.RouteValues);

            return link?.VirtualPath ?? string.Empty;
        }
    }
}
