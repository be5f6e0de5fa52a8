/*
 * Resolves view and file paths against the current theme and its ancestors, falling back to
 * unthemed paths. A theme known to the legacy system resource provider is searched only under
 * '~/SystemResources'; other themes are checked through the file system theme provider. Outside
 * development each answer is cached under a key built from the request and the theme.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web.Routing;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Plugins.SystemResources;
using Jalnotec.WebFramework.Content;
using Microsoft.Extensions.Hosting;

namespace Jalnotec.WebFramework.Theming
{
    using System;

    public class ThemedFileLocator : IThemedFileLocator, IDependency
    {
        protected readonly IThemeProvider ThemeProvider;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;
        protected readonly ICacheManager CacheManager;
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        /// <summary>
        /// False in development, so every lookup searches again there.
        /// </summary>
        internal bool UseCache;

        public ThemedFileLocator(ICacheManager cacheManager, IThemeProvider themeProvider, IFileSystemThemeProvider fileFileSystemThemeProvider, IHostEnvironment hostEnvironment, ILegacySystemResourceFileProvider legacySystemResourceFileProvider, IContentCacheKeyProvider contentCacheKeyProvider)
        {
            this.ThemeProvider = themeProvider;
            this.FileSystemThemeProvider = fileFileSystemThemeProvider;
            this.CacheManager = cacheManager;
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            UseCache = !hostEnvironment.IsDevelopment();
        }

        public virtual string FindViewInCurrentTheme(string viewName, RouteData routeData) => FindViewInCurrentTheme(viewName, RouteDataProvider.Create(routeData));

        public virtual string FindViewInCurrentTheme(string viewName, RouteDataProvider routeDataProvider)
        {
            if (!this.UseCache)
            {
                return this.DoFindViewInCurrentTheme(viewName, routeDataProvider.ControllerName, routeDataProvider.AreaName);
            }

            // The theme name and source are part of the key because the same view resolves to
            // different files per theme.
            var currentTheme = ThemeProvider.GetCurrentTheme();
            var cacheKey = "FindViewInCurrentTheme_" + viewName + "_" + routeDataProvider.ControllerName + "_" + routeDataProvider.AreaName + "_" + currentTheme.Name + "_" + currentTheme.ThemeSourceId;
            return this.CacheManager.Get(this.ContentCacheKeyProvider.BuildKey(cacheKey), () => this.DoFindViewInCurrentTheme(viewName, routeDataProvider.ControllerName, routeDataProvider.AreaName));
        }

        /// <summary>
        /// Search order: each theme of the current hierarchy crossed with each candidate path, then
        /// the unthemed candidates on the file system, then the same candidates under
        /// '~/SystemResources'. The first hit wins; if none exists it throws listing every path
        /// tried.
        /// </summary>
        private string DoFindViewInCurrentTheme(string viewName, string controllerName, string areaName)
        {
            var potentialFilePaths = this.GeneratePotentialFilePaths(viewName, controllerName, areaName);
            var locationsSearched = new List<string>();

            foreach (var themeHierarchyItem in this.ThemeProvider.GetCurrentThemeHierarchy())
            {
                foreach (var filePath in potentialFilePaths)
                {
                    // Each '/Views/' segment, in any case, gets the theme folder in front:
                    // '~/Views/Home/Index.cshtml' in theme Child becomes
                    // '~/Themes/Child/Views/Home/Index.cshtml', and '~/Areas/Admin/Views/...'
                    // becomes '~/Areas/Admin/Themes/Child/Views/...'.
                    var filePathForOverrule = Regex.Replace(filePath, "/Views/", "/Themes/" + themeHierarchyItem.Name + "/Views/", RegexOptions.IgnoreCase);
                    if (this.LegacySystemResourceFileProvider.ThemeExists(themeHierarchyItem.Name))
                    {
                        // A legacy theme is looked up only here, e.g.
                        // '~/SystemResources/Themes/Child/Views/Home/Index.cshtml'; the file
                        // system is not tried for it.
                        filePathForOverrule = "~/SystemResources" + StripTildaAndEnsureSlash(filePathForOverrule);
                        if (this.LegacySystemResourceFileProvider.FileExists(filePathForOverrule))
                        {
                            return filePathForOverrule;
                        }
                    }
                    else if (FileSystemThemeProvider.FileExists(filePathForOverrule))
                    {
                        return filePathForOverrule;
                    }

                    // Only misses reach this line, so the list holds the themed paths that failed.
                    locationsSearched.Add(filePathForOverrule);
                }
            }

            foreach (var filePath in potentialFilePaths)
            {
                locationsSearched.Add(filePath);
                if (FileSystemThemeProvider.FileExists(filePath))
                {
                    return filePath;
                }
            }

            foreach (var filePath in potentialFilePaths)
            {
                var filePathInDatabase = "~/SystemResources" + StripTildaAndEnsureSlash(filePath);
                locationsSearched.Add(filePathInDatabase);
                if (this.LegacySystemResourceFileProvider.FileExists(filePathInDatabase))
                {
                    return filePathInDatabase;
                }
            }

            throw new System.InvalidOperationException("The themed view '" + viewName + "' was not found. The following locations were searched: " + Environment.NewLine + string.Join(Environment.NewLine, locationsSearched.ToArray()));
        }

        /// <summary>
        /// A name ending in .cshtml, in any case, is a full path used alone with a leading '~/'.
        /// Otherwise the controller path comes before Shared, and an area puts both area paths
        /// first: view Edit, controller User, area Admin gives Areas/Admin/Views/User,
        /// Areas/Admin/Views/Shared, Views/User, Views/Shared.
        /// </summary>
        private IList<string> GeneratePotentialFilePaths(string viewName, string controllerName, string areaName)
        {
            if (viewName.ToLower().EndsWith(".cshtml"))
            {
                return new List<string>(1) { "~" + this.StripTildaAndEnsureSlash(viewName) };
            }

            var paths = new List<string>
            {
                "~/Views/" + controllerName + "/" + viewName + ".cshtml",
                "~/Views/Shared/" + viewName + ".cshtml"
            };

            if (!areaName.IsBlank())
            {
                var areaPaths = new[]
                {
                    "~/Areas/" + areaName + "/Views/" + controllerName + "/" + viewName + ".cshtml",
                    "~/Areas/" + areaName + "/Views/Shared/" + viewName + ".cshtml"
                };
                paths.InsertRange(0, areaPaths);
            }

            return paths;
        }

         public virtual string FindFileInCurrentTheme(string filePath)
         {
             var currentTheme = this.ThemeProvider.GetCurrentTheme();
             return FindFileInTheme(filePath, currentTheme.Name, currentTheme.ThemeSourceId);
         }

         /// <summary>
         /// Finds a matching file in the theme or its parent themes.
         /// If it is not found there, the unthemed file is used, and after that the file inside SystemResources.
         /// </summary>
         /// <param name="filePath">The file path to search for within the context of the theming hierarchy.</param>
         /// <returns>Returns the virtual path of the found file, or an empty string if it was not found.</returns>
        public virtual string FindFileInTheme(string filePath, string themeName, System.Guid? themeSourceId)
        {
            if (!this.UseCache)
            {
                return this.DoFindFileInTheme(filePath, themeName, themeSourceId);
            }

            // The key includes themeSourceId, so two themes with the same name but different
            // sources keep separate cached results.
            var cacheKey = "FindFileInTheme_" + filePath + "_" + themeName + "_" + themeSourceId;
            return this.CacheManager.Get(this.ContentCacheKeyProvider.BuildKey(cacheKey), () => this.DoFindFileInTheme(filePath, themeName, themeSourceId));
        }

        private string DoFindFileInTheme(string filePath, string themeName, System.Guid? themeSourceId)
        {
            filePath = this.StripTildaAndEnsureSlash(filePath);
            // The stored hierarchy map is tried first and rebuilt with GetFullThemeHierarchy(true)
            // only when the key is missing; a key still absent after that throws.
            var themeHierarchies = this.ThemeProvider.GetFullThemeHierarchy(false);

            var themeKey = new ThemeInfoKey(themeName, themeSourceId);

            if (!themeHierarchies.ContainsKey(themeKey))
            {
                themeHierarchies = this.ThemeProvider.GetFullThemeHierarchy(true);
            }

            if (!themeHierarchies.ContainsKey(themeKey))
            {
                throw new ArgumentException($"There was no theme found with the name of '{themeName}' and themeSourceId of '{themeSourceId}'");
            }

            var themes = themeHierarchies[themeKey];

            // Found paths are given a leading '~': the unthemed fallback returns the stripped
            // form, so '~/css/site.css' found there comes back as '/css/site.css' and becomes
            // '~/css/site.css'. A blank result is returned unchanged.
            var foundFilePath = this.LocateFileInTheme(filePath, themes);
            if (!foundFilePath.IsBlank())
            {
                foundFilePath = StripTildaAndEnsureSlash(foundFilePath);
                if (!foundFilePath.StartsWith("~"))
                {
                    foundFilePath = "~" + foundFilePath;
                }
            }

            return foundFilePath;
        }

        /// <summary>
        /// Tries each theme in hierarchy order under '~/Themes/{name}', then the path itself on the
        /// file system, then under '~/SystemResources'; it logs a warning and returns an empty
        /// string when all miss.
        /// </summary>
        private string LocateFileInTheme(string filePath, IEnumerable<ThemeInfo> themeHierarchy)
        {
            foreach (var theme in themeHierarchy)
            {
                var themedFilePath = "~/Themes/" + theme.Name + this.StripTildaAndEnsureSlash(filePath);

                if (this.LegacySystemResourceFileProvider.ThemeExists(theme.Name))
                {
                    // The '~' is dropped before prefixing, giving e.g.
                    // '~/SystemResources/Themes/Base/css/site.css'.
                    themedFilePath = "~/SystemResources" + themedFilePath.Substring(1);
                    if (this.LegacySystemResourceFileProvider.FileExists(themedFilePath))
                    {
                        return themedFilePath;
                    }
                }
                else if (this.FileSystemThemeProvider.FileExists(themedFilePath))
                {
                    return themedFilePath;
                }
            }

            if (this.FileSystemThemeProvider.FileExists(filePath))
            {
                return filePath;
            }

            var fallbackPath = "~/SystemResources" + this.StripTildaAndEnsureSlash(filePath);

            if (this.LegacySystemResourceFileProvider.FileExists(fallbackPath))
            {
                return fallbackPath;
            }

            LogHelper.For(this).Warn("Unable to find file with path " + filePath);
            return string.Empty;
        }

        /// <summary>
        /// Removes every leading '~' and adds a leading '/' when missing: '~/a.css' and 'a.css'
        /// both give '/a.css'.
        /// </summary>
        private string StripTildaAndEnsureSlash(string filePath)
        {
            filePath = filePath.TrimStart('~');
            if (!filePath.StartsWith("/"))
            {
                filePath = "/" + filePath;
            }

            return filePath;
        }
    }
}
