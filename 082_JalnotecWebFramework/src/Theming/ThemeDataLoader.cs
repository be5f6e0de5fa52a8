/*
 * Loads the theme definitions from every registered IThemeDtoLoader into the database. LoadThemes
 * rejects duplicate names, walks the parent tree from the root themes, and cleans each DTO's paths
 * before loading it, expanding trailing wildcards and shortening known prefixes.
 * LoadThemeIntoDatabase finds or inserts the Theme row and links its parent by name. It then
 * builds a candidate ThemeVersion from html partials and matching front end resources, saves, and
 * refreshes the Standard content item templates. It keeps the candidate only if it differs from
 * the latest version. All database work shares the unit of work taken at construction.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Web.Hosting;

    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Common.Providers;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Providers;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;

    public class ThemeDataLoader : IThemeDataLoader, IDependency
    {
        /// <summary>
        /// Taken once in the constructor and shared by every repository here, so each Save writes
        /// all the changes it is tracking.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly ISystemResourceFileProvider SystemResourceFileProvider;

        protected readonly IDebugModeProvider DebugModeProvider;

        /// <summary>
        /// "/Base/Common/site.min.css" gives group "Base/Common", name "site.min" and type css,
        /// while "/site.js" has an empty group. Hyphens are allowed in the name but not in the
        /// group.
        /// </summary>
        private static readonly Regex ResourceRegex = new Regex(@"^/((?<group>[_a-zA-Z0-9./]+)/)?(?<name>[_\-a-zA-Z0-9.]+)\.(?<resourceType>(js)|(ts)|(css)|(scss))$");

        /// <summary>
        /// Case-insensitive, with an optional leading "~" and "SystemResources/" segment:
        /// "~/Themes/Dark/Styles/site.css" gives themeName "Dark" and resourcePath "/site.css".
        /// </summary>
        private static readonly Regex ThemeRegex = new Regex(@"^~?/(SystemResources/)?Themes/(?<themeName>[a-zA-Z0-9_\- ]+)/(Styles|Scripts)(?<resourcePath>/.+)", RegexOptions.IgnoreCase);

        public ThemeDataLoader(IUnitOfWorkFactory unitOfWorkFactory, ISystemResourceFileProvider systemResourceFileProvider, IDebugModeProvider debugModeProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.SystemResourceFileProvider = systemResourceFileProvider;
            this.DebugModeProvider = debugModeProvider;
        }

        /// <summary>
        /// Each theme is loaded and saved before its children, because LoadThemeIntoDatabase looks
        /// a parent up in the database by name.
        /// </summary>
        public void LoadThemes()
        {
            var themeLoaders = DependencyLocator.Current.GetAllInstances<IThemeDtoLoader>();
            // Deferred: each query over themes calls every loader's GetTheme again, and the DTOs
            // actually loaded are the ones captured by the dictionary below.
            var themes = themeLoaders.Select(
                o =>
                    o.GetTheme());

            // Groups children under their parent's name, with roots under the empty string: Base
            // (no parent) and Dark (parent Base) give {"": [Base], "Base": [Dark]}.
            var themeToParents = themes.GroupBy(x => x.ParentTheme ?? string.Empty).ToDictionary(o => o.Key, o => o);

            // check for multiple themes with the same name
            var badThemes = themes.GroupBy(o => o.Name).Where(o => o.Count() > 1);
            // Only the first duplicated name is reported, and its loaders are found by calling
            // GetTheme on every loader again.
            if (badThemes.Any())
            {
                var allBadThemeLoaders = themeLoaders.Where(o => o.GetTheme().Name == badThemes.First().Key);
                throw new InvalidOperationException("There were multiple IThemeDtoLoaders trying to load a theme with the same name: " + string.Join(", ", allBadThemeLoaders.Select(o => o.GetType().ToString()).ToArray()));
            }

            // Assigned null first so that the lambda can call itself.
            Action<string> loadThemesWithParent = null;
            loadThemesWithParent = parentTheme =>
                {
                    // Themes with no children have no key. Only themes reachable from the empty
                    // key are visited, so a theme whose parent matches no loaded name is skipped.
                    if (!themeToParents.ContainsKey(parentTheme))
                    {
                        return;
                    }

                    var themesWithParent = themeToParents[parentTheme];
                    foreach (var theme in themesWithParent)
                    {
                        // CleanUpTheme rewrites the DTO's path lists in place, and a missing file
                        // throws and stops the whole load.
                        this.LoadThemeIntoDatabase(this.CleanUpTheme(theme));
                        // Depth-first: the children load right after their parent's row has been
                        // inserted and saved.
                        loadThemesWithParent(theme.Name);
                    }
                };

            loadThemesWithParent(string.Empty);
        }

        /// <summary>
        /// Finds the Theme row by name or inserts it, so reloading a DTO updates that row. The
        /// candidate version is added only after Save, and only when no version exists or the
        /// candidate differs from the latest.
        /// </summary>
        public void LoadThemeIntoDatabase(ThemeDto themeDto)
        {
            // this check is needed because we no longer ship the SystemResources with the product so themes will be in this location
            // but it won't exist in production, that's fine.
            if (this.DebugModeProvider.IsDebugEnabled && !this.SystemResourceFileProvider.ThemeExists(themeDto.Name) && !Directory.Exists(HostingEnvironment.MapPath("~/Themes/" + themeDto.Name)))
            {
                throw new InvalidOperationException("Trying to load the theme '" + themeDto.Name + "' failed. There was no theme directory found for it in the Jalnotec.SystemResources.dll or at ~/Themes/" + themeDto.Name + ".");
            }

            var themeRepository = this.UnitOfWork.GetRepository<Theme>();
            var theme = themeRepository.GetTable().FirstOrDefault(o => o.Name == themeDto.Name);
            // A new theme is marked as a system theme and starts at LastEditedVersionNumber 1.
            if (theme == null)
            {
                theme = new Theme
                            {
                                Name = themeDto.Name, 
                                IsSystemTheme = true, 
                                Description = themeDto.Description ?? string.Empty, 
                                LastEditedVersionNumber = 1, 
                                LastEditedOn = DateTimeProvider.Current.Now
                            };

                themeRepository.Insert(theme);
            }

            // Reassigned on every load, so a changed ParentTheme moves an existing theme, and a
            // blank one clears the parent.
            theme.Parent = themeDto.ParentTheme.IsBlank()
                ? null
                : themeRepository.GetTable().FirstOrDefault(o => o.Name == themeDto.ParentTheme);

            if (theme.Parent == null && !themeDto.ParentTheme.IsBlank())
            {
                throw new InvalidOperationException("The theme '" + themeDto.Name + "' specified that its parent theme should be '" + themeDto.ParentTheme + "' but there was no theme found in the database with that name.");
            }

            // Starts as version 1 stamped with the current time, and is renumbered below only if
            // it is kept next to earlier versions.
            var themeVersion = new ThemeVersion { VersionNumber = 1, PublishedOn = DateTimeProvider.Current.Now, Theme = theme };

            // Html partials get SortOrder 1, 2, ... in alias order and no placement. Each
            // AddResources call numbers its own list from 1 again, so the three Head lists can
            // repeat sort order values.
            this.AddHtmlPartials(themeVersion);
            this.AddResources(themeDto.Styles, DocumentPlacement.Head, FrontEndResourceLanguage.Css, themeVersion);
            this.AddResources(themeDto.DefinitionScripts, DocumentPlacement.Head, FrontEndResourceLanguage.Definition, themeVersion);
            this.AddResources(themeDto.HeadScripts, DocumentPlacement.Head, FrontEndResourceLanguage.JavaScript, themeVersion);
            this.AddResources(themeDto.BodyStartScripts, DocumentPlacement.BodyStart, FrontEndResourceLanguage.JavaScript, themeVersion);
            this.AddResources(themeDto.BodyEndScripts, DocumentPlacement.BodyEnd, FrontEndResourceLanguage.JavaScript, themeVersion);

            // Persists a newly inserted theme before SetupThemeDefaultWidgets filters and links
            // rows by theme.Id.
            this.UnitOfWork.Save();

            this.SetupThemeDefaultWidgets(themeVersion.Theme);

            // Latest by PublishedOn, or null when the theme has no versions.
            var mostRecentThemeVersion = theme.Versions.OrderByDescending(o => o.PublishedOn).Take(1).SingleOrDefault();

            if (mostRecentThemeVersion != null)
            {
                // Make sure the versions are actually different, if not keep the original version
                if (this.ThemeVersionsAreDifferent(mostRecentThemeVersion, themeVersion))
                {
                    // With the latest at version 3, a changed candidate becomes version 4, and the
                    // theme's LastEditedVersionNumber becomes 4.
                    theme.LastEditedVersionNumber = mostRecentThemeVersion.VersionNumber + 1;
                    themeVersion.VersionNumber = mostRecentThemeVersion.VersionNumber + 1;

                    LogHelper.For(typeof(ThemeDataLoader)).Debug($"Adding new theme version. VersionNumber={themeVersion.VersionNumber}");

                    theme.Versions.Add(themeVersion);
                }
            }
            else
            {
                LogHelper.For(typeof(ThemeDataLoader)).Debug($"Adding new theme version. VersionNumber={themeVersion.VersionNumber}");

                theme.Versions.Add(themeVersion);
            }
        }

        private ThemeDto CleanUpTheme(ThemeDto theme)
        {
            theme.Styles = this.CleanUpPaths(theme.Styles);
            theme.DefinitionScripts = this.CleanUpPaths(theme.DefinitionScripts);
            theme.HeadScripts = this.CleanUpPaths(theme.HeadScripts);
            theme.BodyStartScripts = this.CleanUpPaths(theme.BodyStartScripts);
            theme.BodyEndScripts = this.CleanUpPaths(theme.BodyEndScripts);
            return theme;
        }

        /// <summary>
        /// Expands wildcards, then checks that each path exists, in the resource provider for
        /// system resource paths and on disk otherwise. It then strips one known script prefix or
        /// rewrites a theme folder path into the short form that AddResources parses. A path
        /// matching neither is left unchanged, and if it starts with "~" AddResources treats it as
        /// an external link.
        /// </summary>
        private IList<string> CleanUpPaths(IList<string> oldPaths)
        {
            oldPaths = ExpandWildcards(oldPaths);

            var newList = new List<string>();

            foreach (var path in oldPaths)
            {
                var newPath = path;
                // && binds tighter than ||, so a system resource path is checked in the provider
                // and any other path on disk.
                if (this.SystemResourceFileProvider.IsSystemResourcePath(newPath) && !this.SystemResourceFileProvider.FileExists(newPath)
                    || !this.SystemResourceFileProvider.IsSystemResourcePath(newPath) && !File.Exists(HostingEnvironment.MapPath(newPath)))
                {
                    throw new ArgumentException("There was no file found at " + newPath);
                }

                // Only the first matching prefix is removed: "~/Scripts/App/Base/site.ts" becomes
                // "/Base/site.ts", which ResourceRegex reads as group "Base" and name "site".
                if (newPath.StartsWithIgnoreCase("~/scripts/app"))
                {
                    newPath = newPath.Substring("~/scripts/app".Length);
                }
                else if (newPath.StartsWithIgnoreCase("/scripts/app"))
                {
                    newPath = newPath.Substring("/scripts/app".Length);
                }
                else if (newPath.StartsWithIgnoreCase("~/systemresources/scripts/app"))
                {
                    newPath = newPath.Substring("~/systemresources/scripts/app".Length);
                }
                else if (newPath.StartsWithIgnoreCase("/systemresources/scripts/app"))
                {
                    newPath = newPath.Substring("/systemresources/scripts/app".Length);
                }
                else if (newPath.StartsWithIgnoreCase("~/scripts/typings"))
                {
                    newPath = newPath.Substring("~/scripts/typings".Length);
                }
                else if (newPath.StartsWithIgnoreCase("/scripts/typings"))
                {
                    newPath = newPath.Substring("/scripts/typings".Length);
                }
                else if (newPath.StartsWithIgnoreCase("~/systemresources/scripts/typings"))
                {
                    newPath = newPath.Substring("~/systemresources/scripts/typings".Length);
                }
                else if (newPath.StartsWithIgnoreCase("/systemresources/scripts/typings"))
                {
                    newPath = newPath.Substring("/systemresources/scripts/typings".Length);
                }
                else if (ThemeRegex.IsMatch(newPath))
                {
                    var match = ThemeRegex.Match(newPath);
                    newPath = "/" + match.Groups["themeName"] + match.Groups["resourcePath"].Value;
                }

                // Case-insensitive, and the first occurrence is kept.
                if (!newList.Any(o => o.EqualsIgnoreCase(newPath)))
                {
                    newList.Add(newPath);
                }
            }

            return newList;
        }

        /// <summary>
        /// Only entries ending in "*" are expanded, and all other entries pass through in order.
        /// The expanded "~/..." files take the place of the wildcard entry.
        /// </summary>
        private IList<string> ExpandWildcards(IList<string> oldPaths)
        {
            var newList = new List<string>();

            foreach (var path in oldPaths)
            {
                if (!path.EndsWith("*"))
                {
                    newList.Add(path);
                    continue;
                }

                var actualPath = path.Replace("*", string.Empty);
                var basePath = string.Empty;
                IList<string> files;
                if (this.SystemResourceFileProvider.IsSystemResourcePath(actualPath))
                {
                    // Provider paths are already virtual, so basePath stays empty and nothing is
                    // trimmed from them.
                    files = this.SystemResourceFileProvider.GetFileVirtualPaths(actualPath, null);
                }
                else
                {
                    // Disk files are listed recursively under the mapped folder. basePath then
                    // switches to the application root, so the trimmed paths are relative to the
                    // site root, not to the wildcard folder.
                    basePath = HostingEnvironment.MapPath(actualPath);
                    files = Directory.EnumerateFiles(basePath, "*.*", SearchOption.AllDirectories).ToList();
                    basePath = HostingEnvironment.MapPath("~");
                }

                var expandedPaths = FindFiles(files, basePath);

                foreach (var expandedPath in expandedPaths)
                {
                    // Skips a file that is also listed explicitly, by exact string match, so the
                    // explicit entry keeps its own position.
                    if (!oldPaths.Contains(expandedPath))
                    {
                        newList.Add(expandedPath);
                    }
                }
            }

            return newList;
        }

        /// <summary>
        /// Keeps only script and style files and prefers sources: a .js is replaced by a same-path
        /// .ts in the list, and a .css by its .scss. Files a.js and a.ts therefore yield only
        /// "~/.../a.ts", and other extensions are dropped.
        /// </summary>
        private static IEnumerable<string> FindFiles(IList<string> files, string basePath)
        {
            var result = new List<string>();
            foreach (var file in files)
            {
                // Checked first because a .d.ts file also ends in ".ts".
                if (file.EndsWith(".d.ts"))
                {
                    AddFileToResultList(basePath, file, result);
                }
                else if (file.EndsWith(".js") || file.EndsWith(".ts"))
                {
                    var tsFile = file.EndsWith(".js") ?
                        files.FirstOrDefault(o => o == file.Replace(".js", ".ts")) :
                        file;

                    AddFileToResultList(basePath, tsFile ?? file, result);
                }
                else if (file.EndsWith(".css") || file.EndsWith(".scss"))
                {
                    var scssFile = file.EndsWith(".css") ?
                        files.FirstOrDefault(o => o == file.Replace(".css", ".scss")) :
                        file;

                    AddFileToResultList(basePath, scssFile ?? file, result);
                }
            }

            return result;
        }

        /// <summary>
        /// With basePath "C:\site" and file "C:\site\Scripts\a.ts", the substring "\Scripts\a.ts"
        /// becomes "/Scripts/a.ts", then "Scripts/a.ts", then "~/Scripts/a.ts".
        /// </summary>
        private static void AddFileToResultList(string basePath, string fileToAdd, List<string> result)
        {
            var trimmedFile = fileToAdd.Substring(basePath.Length).Replace("\\", "/").TrimStart('~', '/');
            trimmedFile = "~/" + trimmedFile;

            if (!result.Contains(trimmedFile))
            {
                result.Add(trimmedFile);
            }
        }

        /// <summary>
        /// Goes through each alias of the system, non-deleted JavaScriptTemplate resources, in
        /// alias order. For each one it picks the variant whose Group starts with the nearest theme
        /// name plus "-", walking up from this theme, and otherwise the group's first resource.
        /// </summary>
        private void AddHtmlPartials(ThemeVersion themeVersion)
        {
            var actualResourcesAdded = new List<string>();
            var i = 1;
            var resources = this.UnitOfWork.GetRepository<FrontEndResource>()
                .GetTable()
                .Where(o => o.Language == FrontEndResourceLanguage.JavaScriptTemplate.ToString() && o.IsSystemResource && !o.IsDeleted)
                .GroupBy(o => o.Alias)
                .OrderBy(o => o.Key);

            foreach (var resourceGroup in resources)
            {
                FrontEndResource htmlPartial = null;
                var currentTheme = themeVersion.Theme;
                // For Dark with parent Base, alias "header" takes a resource in a "Dark-..." group
                // if one exists, otherwise one in a "Base-..." group.
                while (htmlPartial == null && currentTheme != null)
                {
                    htmlPartial = resourceGroup.FirstOrDefault(o => o.Group.StartsWithIgnoreCase(currentTheme.Name + "-"));
                    currentTheme = currentTheme.Parent;
                }

                if (htmlPartial == null)
                {
                    htmlPartial = resourceGroup.First();
                }

                // Aliases are compared ignoring case, so an alias that differs from an earlier one
                // only in case throws instead of being added.
                if (!actualResourcesAdded.Any(o => o.EqualsIgnoreCase(htmlPartial.Alias)))
                {
                    themeVersion.ThemeVersionResources.Add(new ThemeVersionResource
                    {
                        FrontEndResource = htmlPartial,
                        FrontEndResourceId = htmlPartial.Id,
                        SortOrder = i++
                    });

                    actualResourcesAdded.Add(htmlPartial.Alias);
                }
                else
                {
                    throw new InvalidOperationException("There was already an html partial assigned to the theme " + themeVersion.Theme.Name + " with the alias of " + htmlPartial.Alias);
                }
            }
        }

        /// <summary>
        /// Maps each content item class to one system, non-deleted template named "Standard". It
        /// prefers a template whose Group ends with the nearest name in the theme's parent chain,
        /// and otherwise takes the first one for that class. Existing rows are reused and
        /// repointed, missing ones are inserted, and the rest are deleted.
        /// </summary>
        private void SetupThemeDefaultWidgets(Theme theme)
        {
            // A theme named "Responsive", in any case, gets no template rows set up here.
            if (theme.Name.EqualsIgnoreCase("Responsive"))
            {
                return;
            }

            var themeContentItemTemplateRepository = this.UnitOfWork.GetRepository<ThemeContentItemTemplate>();
            var existingThemeContentItemTemplates = themeContentItemTemplateRepository.GetTable().Where(o => o.ThemeId == theme.Id).ToList();
            var currentThemeContentItemTemplates = new List<Guid>();

            // Nearest first: Dark with parent Base gives ["Dark", "Base"].
            var themeNames = new List<string>();
            var currentTheme = theme;
            while (currentTheme != null)
            {
                themeNames.Add(currentTheme.Name);
                currentTheme = currentTheme.Parent;
            }

            var contentItemTemplates = this.UnitOfWork.GetRepository<ContentItemTemplate>().GetTable().Where(o => !o.IsDeleted && o.IsSystemTemplate && o.Name == "Standard").GroupBy(o => o.ContentItemClass).OrderBy(o => o.Key);

            foreach (var contentItemTemplateGroup in contentItemTemplates)
            {
                ContentItemTemplate contentItemTemplate = null;
                var index = 0;
                while (contentItemTemplate == null && index < themeNames.Count)
                {
                    contentItemTemplate = contentItemTemplateGroup.FirstOrDefault(o => o.Group.EndsWithIgnoreCase(themeNames[index]));
                    index++;
                }

                if (contentItemTemplate == null)
                {
                    contentItemTemplate = contentItemTemplateGroup.First();
                }

                // Reuses the first existing row for this class. Rows not reused, such as extra
                // rows for the same class or rows for classes with no Standard template, are
                // deleted below.
                var actualThemeContentItemTemplate = existingThemeContentItemTemplates.FirstOrDefault(o => o.ContentItemClass == contentItemTemplate.ContentItemClass);

                if (actualThemeContentItemTemplate == null)
                {
                    actualThemeContentItemTemplate = new ThemeContentItemTemplate
                                                         {
                                                             ContentItemClass = contentItemTemplate.ContentItemClass, 
                                                             ThemeId = theme.Id
                                                         };

                    themeContentItemTemplateRepository.Insert(actualThemeContentItemTemplate);
                }
                else
                {
                    // Only reused rows are recorded, and newly inserted rows are not in the
                    // existing list, so the deletion never reaches them.
                    currentThemeContentItemTemplates.Add(actualThemeContentItemTemplate.Id);
                }

                actualThemeContentItemTemplate.ContentItemTemplate = contentItemTemplate;
                actualThemeContentItemTemplate.ContentItemTemplateId = contentItemTemplate.Id;
            }

            var themeContentItemTemplatesNotInUse = existingThemeContentItemTemplates.Where(o => !currentThemeContentItemTemplates.Contains(o.Id));
            foreach (var themeContentItemTemplate in themeContentItemTemplatesNotInUse)
            {
                themeContentItemTemplateRepository.Delete(themeContentItemTemplate);
            }
        }

        /// <summary>
        /// Adds one ThemeVersionResource per path, with SortOrder set to its 1-based position.
        /// Paths starting with "~" become external links. Every other path must parse with
        /// ResourceRegex and match exactly one system resource by name, group and an allowed
        /// language.
        /// </summary>
        private void AddResources(IList<string> resourceList, DocumentPlacement documentPlacement, FrontEndResourceLanguage language, ThemeVersion themeVersion)
        {
            var frontEndResourceRepository = this.UnitOfWork.GetRepository<FrontEndResource>();
            
            var i = 0;
            foreach (var resourcePath in resourceList)
            {
                // Counted before the external-link branch, so links and resolved resources share
                // one numbering in list order.
                i++;

                if (resourcePath.StartsWith("~"))
                {
                    // Accepts only .js or .css, ignoring case, so a .ts or .scss path still
                    // starting with "~" fails here.
                    if (!resourcePath.EndsWithIgnoreCase(".js") && !resourcePath.EndsWithIgnoreCase(".css"))
                    {
                        throw new InvalidOperationException("Failure adding the external resource of " + resourcePath + " to the theme " + themeVersion.Theme.Name + ". External resources must end with .css or .js.");
                    }

                    themeVersion.ThemeVersionResources.Add(new ThemeVersionResource { ExternalLink = resourcePath, DocumentPlacement = documentPlacement.ToString(), SortOrder = i });
                    continue;
                }

                if (!ResourceRegex.IsMatch(resourcePath))
                {
                    throw new InvalidOperationException("The path " + resourcePath + " did not match the regex");
                }

                var groupNames = ResourceRegex.Match(resourcePath).Groups;
                // Slashes become hyphens: "/Base/Common/site.ts" is looked up as group
                // "Base-Common" and name "site".
                var group = groupNames["group"].Value.Replace("/", "-");
                var name = groupNames["name"].Value;

                // For "/Base/types.d.ts" the regex gives the name "types.d", and dropping ".d"
                // looks up "types".
                if (resourcePath.EndsWith(".d.ts") && name.EndsWith(".d"))
                {
                    name = name.Substring(0, name.Length - 2);
                }

                var foundResources = frontEndResourceRepository
                    .GetTable()
                    .Where(o => o.IsSystemResource && o.Name == name && o.Group == group);

                // JavaScript lists accept JavaScript, TypeScript or Definition resources, Css
                // lists accept Css or Scss, and Definition lists apply no language filter.
                if (language == FrontEndResourceLanguage.JavaScript)
                {
                    foundResources = foundResources.Where(o => o.Language == language.ToString() || o.Language == FrontEndResourceLanguage.TypeScript.ToString() || o.Language == FrontEndResourceLanguage.Definition.ToString());
                }
                else if (language == FrontEndResourceLanguage.Css)
                {
                    foundResources = foundResources.Where(o => o.Language == language.ToString() || o.Language == FrontEndResourceLanguage.Scss.ToString());
                }

                // SingleOrDefault throws if several resources still match, and null means none
                // matched.
                var actualResource = foundResources.SingleOrDefault();

                if (actualResource == null)
                {
                    throw new InvalidOperationException("There was no system front end resource found for the path " + resourcePath);
                }

                themeVersion.ThemeVersionResources.Add(new ThemeVersionResource { FrontEndResource = actualResource, FrontEndResourceId = actualResource.Id, DocumentPlacement = documentPlacement.ToString(), SortOrder = i });
            }
        }

        /// <summary>
        /// Orders both resource sets by FrontEndResourceId and then ExternalLink, and compares them
        /// pairwise on id, link, placement and sort order. Moving a script from second to third
        /// place changes its SortOrder, so the versions count as different.
        /// </summary>
        private bool ThemeVersionsAreDifferent(ThemeVersion mostRecentThemeVersion, ThemeVersion newThemeVersion)
        {
            var themeVersions = mostRecentThemeVersion.ThemeVersionResources.OrderBy(o => o.FrontEndResourceId).ThenBy(o => o.ExternalLink).ToList();
            var newThemeVersions = newThemeVersion.ThemeVersionResources.OrderBy(o => o.FrontEndResourceId).ThenBy(o => o.ExternalLink).ToList();

            if (themeVersions.Count != newThemeVersions.Count)
            {
                return true;
            }

            for (var i = 0; i < themeVersions.Count; i++)
            {
                if (themeVersions[i].FrontEndResourceId != newThemeVersions[i].FrontEndResourceId
                    || themeVersions[i].ExternalLink != newThemeVersions[i].ExternalLink
                    || themeVersions[i].DocumentPlacement != newThemeVersions[i].DocumentPlacement
                    || themeVersions[i].SortOrder != newThemeVersions[i].SortOrder)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
