/*
 * At startup, gathers theme descriptions from every registered theme loader and from theme.json
 * files under ~/Themes. It then parses them and stores them in the database, parents before
 * children. Run first registers a virtual path provider, then holds a named lock while loading and
 * deletes it in a finally block, so the lock is released even when loading throws. Every theme is
 * given a ThemeLocation and a ThemeSourceWebRoot before it is parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Http;
using System.Web.Hosting;

using Jalnotec.Common.Dependencies;
using Jalnotec.Core.Interfaces.BootStrapper;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Utilities;
using Jalnotec.WebFramework.Mvc;

using Newtonsoft.Json;

using Owin;

namespace Jalnotec.WebFramework.Theming
{
    [BootStrapperOrder(50)]
    public class LoadCMSDataStartupTask : Jalnotec.Core.BootStrapper.IStartupTask, IMultiInstanceDependency, IDependency, IExtension
    {
        public void Run(IAppBuilder app, HttpConfiguration config)
        {
            HostingEnvironment.RegisterVirtualPathProvider(new DynamicVirtualPathProvider());
            var provider = DependencyLocator.Current.GetInstance<ILockUtilities>();
            // The lock is keyed by the class name, which is the same name DeleteSemaphore releases
            // below.
            provider.TryEnter(nameof(LoadCMSDataStartupTask), TimeSpan.FromMinutes(5), 30);
            try
            {
                RunDataLoaders();
            }
            finally
            {
                provider.DeleteSemaphore(nameof(LoadCMSDataStartupTask));
            }
        }

        private static void RunDataLoaders()
        {
            // Loader themes are added before themes found on disk. That order decides which theme
            // wins when two share a name in the parent lookup.
            var themes = new List<ThemeDto>();

            foreach (IThemeDtoLoader instance in DependencyLocator.Current.GetAllInstances<IThemeDtoLoader>())
            {
                // Loaders whose type name contains "Jalnotec.SystemResources" are rooted under
                // ~/SystemResources. All other loaders go under ~/Themes.
                if (instance.GetType().FullName.Contains("Jalnotec.SystemResources"))
                {
                    var theme = instance.GetTheme();
                    theme.ThemeLocation = "~/SystemResources/Themes/" + theme.Name;
                    theme.ThemeSourceWebRoot = "~/SystemResources";
                    themes.Add(theme);
                }
                else
                {
                    var theme = instance.GetTheme();
                    theme.ThemeLocation = "~/Themes/" + theme.Name;
                    theme.ThemeSourceWebRoot = string.Empty;
                    themes.Add(theme);
                }
            }

            var fileSystemThemeProvider = DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>();
            var themesLoc = fileSystemThemeProvider.MapPath("~/Themes");
            if (Directory.Exists(themesLoc))
            {

                // Each subfolder of ~/Themes that holds a theme.json becomes a theme. Folders
                // without one are skipped.
                foreach (var themeDirectory in Directory.EnumerateDirectories(themesLoc))
                {
                    var themeJsonPath = Path.Combine(themeDirectory, "theme.json");
                    if (File.Exists(themeJsonPath))
                    {
                        var theme = JsonConvert.DeserializeObject<ThemeDto>(File.ReadAllText(themeJsonPath));
                        // The location comes from the folder name, not from the theme's Name as it
                        // does for loader themes.
                        theme.ThemeLocation = "~/Themes/" + Path.GetFileName(themeDirectory);
                        theme.ThemeSourceWebRoot = string.Empty;
                        themes.Add(theme);
                    }
                }
            }

            RunDataLoadersForThemes(themes);
        }

        private static void RunDataLoadersForThemes(IList<ThemeDto> themes)
        {
            // Groups themes by the name of their parent, with themes that have no parent under "".
            // Example: A (no parent), B (parent A) and C (parent B) give "" → [A], "A" → [B], "B"
            // → [C].
            var themeToParents = themes.GroupBy(o => o.ParentTheme ?? string.Empty).ToDictionary(o => o.Key, o => o);
            var themeParser = DependencyLocator.Current.GetInstance<IThemeParser>();
            var themeLoader = DependencyLocator.Current.GetInstance<IThemeLoader>();

            void LoadThemesWithParent(string parentTheme)
            {
                // A name with no group has no children, which ends the recursion. Themes whose
                // ParentTheme names no listed theme are never reached, so they are not loaded.
                if (!themeToParents.TryGetValue(parentTheme, out var children))
                {
                    return;
                }

                // The parent is found by exact name, and the first match in the list is used.
                var parent = themes.FirstOrDefault(o => o.Name == parentTheme);
                foreach (var themeDto in children)
                {
                    themeDto.Parent = parent;
                    themeParser.ParseTheme(themeDto, "~/");
                    themeLoader.LoadIntoDatabase(themeDto);
                    // Each child is parsed and stored before its own children are visited, so a
                    // parent is always loaded ahead of its descendants.
                    LoadThemesWithParent(themeDto.Name);
                }
            }

            LoadThemesWithParent(string.Empty);
        }
    }
}
