/*
 * Loads a theme from its theme.json, or finishes a theme object already built, into a `ThemeDto`.
 * It gathers front-end resources and content item templates, either from the system resource
 * provider or from mapped folders on disk. Then it turns every listed path into the "~/" form
 * relative to the theme source root, and can check the result for consistency. The steps share the
 * theme object and must run in the order `ParseTheme` uses, because later steps read paths that
 * earlier steps rewrite. Problems go through `DealWithException`, which throws in development and
 * only logs elsewhere, so outside development a faulty theme still loads with the bad entries left
 * out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnotec.Common;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Plugins.SystemResources;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;

namespace Jalnotec.WebFramework.Theming
{
    /// <summary>
    /// Contract for turning a theme folder or an already deserialised theme into a fully populated
    /// `ThemeDto`.
    /// </summary>
    public interface IThemeParser : IDependency
    {
        /// <summary>
        /// When true, `ParseTheme` also checks widget defaults, views and the default page and
        /// layout templates against what was found.
        /// </summary>
        bool ValidateTheme { get; set; }

        /// <summary>
        /// Reads theme.json from the given location, deserialises it and completes it through the
        /// other overload.
        /// </summary>
        ThemeDto ParseTheme(string themeLocation, string themeSourceRootPath);

        /// <summary>
        /// Completes a theme whose `ThemeLocation` is already set: it fills defaults, collects
        /// resources and templates and normalises paths.
        /// </summary>
        void ParseTheme(ThemeDto themeDto, string themeSourceRootPath);
    }

    /// <summary>
    /// Combines a legacy system-resource provider, a path-mapping theme provider and the shared
    /// file system into one theme loading pipeline; the host environment only decides whether
    /// problems throw or are logged.
    /// </summary>
    public class ThemeParser : IThemeParser
    {
        /// <summary>
        /// Serves themes and fallback templates whose paths the provider reports as system resource
        /// paths.
        /// </summary>
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        /// <summary>
        /// Checked only in `DealWithException`, to choose between throwing and logging.
        /// </summary>
        protected readonly IHostEnvironment HostEnvironment;
        /// <summary>
        /// Maps "~/" virtual paths to physical paths for themes that live on disk.
        /// </summary>
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        public ThemeParser(ILegacySystemResourceFileProvider legacySystemResourceFileProvider, IHostEnvironment hostEnvironment, IFileSystemThemeProvider fileSystemThemeProvider)
        {
            LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            HostEnvironment = hostEnvironment;
            FileSystemThemeProvider = fileSystemThemeProvider;
            // Validation is on unless a caller turns it off after construction.
            ValidateTheme = true;
        }

        public bool ValidateTheme { get; set; }

        /// <summary>
        /// A location given with or without a trailing theme.json resolves to the same file. For
        /// example, "~/Themes/Foo/theme.json" becomes "~/Themes/Foo/" and then
        /// "~/Themes/Foo/theme.json" again.
        /// </summary>
        public ThemeDto ParseTheme(string themeLocation, string themeSourceRootPath)
        {
            if (themeLocation.EndsWithIgnoreCase("theme.json"))
            {
                // Cuts only the file name, so the stored location keeps any trailing slash; later
                // code trims slashes itself.
                themeLocation = themeLocation.Substring(0, themeLocation.Length - "theme.json".Length);
            }

            // Trimming both slash kinds first avoids a doubled separator whether or not the caller
            // ended the folder with one.
            var themeJsonPath = themeLocation.TrimEnd('/', '\\') + "/theme.json";
            var themeJsonPathMapped = FileSystemThemeProvider.MapPath(themeJsonPath);

            // A missing theme.json always throws here, even outside development, because
            // `DealWithException` is not used.
            if (!FileSystemProvider.Current.FileExists(themeJsonPathMapped))
            {
                throw new ArgumentException("There was no theme.json file found at " + themeJsonPathMapped);
            }

            var themeJson = FileSystemProvider.Current.ReadAllText(themeJsonPathMapped);
            var theme = JsonConvert.DeserializeObject<ThemeDto>(themeJson);

            // Later steps read `ThemeLocation` to find the theme's folders, so it must be set
            // before the second overload runs.
            theme.ThemeLocation = themeLocation;
            ParseTheme(theme, themeSourceRootPath);

            return theme;
        }

        /// <summary>
        /// The steps run in this order: defaults, views, resources, templates, path clean-up,
        /// outside resources, then validation. Validation compares the cleaned "~/" paths, so it
        /// has to come last.
        /// </summary>
        public void ParseTheme(ThemeDto themeDto, string themeSourceRootPath)
        {
            // Defaults here make the validation below look for a page template and a layout
            // template named "Standard" when theme.json names none.
            if (themeDto.DefaultPageTemplate.IsBlank())
            {
                themeDto.DefaultPageTemplate = "Standard";
            }

            if (themeDto.LayoutTemplate.IsBlank())
            {
                themeDto.LayoutTemplate = "Standard";
            }

            // Rebuilding the views as a case-insensitive dictionary lets lookups by alias ignore
            // case. Two aliases that differ only by case make ToDictionary throw an
            // ArgumentException.
            themeDto.Views = themeDto.Views.ToDictionary(o => o.Key, o => o.Value, StringComparer.OrdinalIgnoreCase);

            // The ThemeSourceWebRoot has a leading '~' and '/', we'll use the root (e.g. /SystemResources/) to append to paths
            themeDto.ThemeSourceWebRoot = themeDto.ThemeSourceWebRoot.TrimStart('~', '/').TrimEnd('/');

            // This decision picks the source for both resources and templates below; a theme is
            // read from a single source.
            var isSystemResourceTheme = LegacySystemResourceFileProvider.IsSystemResourcePath(themeDto.ThemeLocation);

            ParseFrontEndResources(themeDto, isSystemResourceTheme);
            ParseContentItemTemplates(themeDto, isSystemResourceTheme, themeSourceRootPath);

            // Must run after resources are gathered, because it rewrites their FileLocation
            // values. It also strips the root from `ThemeLocation`, so later steps see the shorter
            // location.
            CleanUpTheme(themeDto, themeSourceRootPath);
            // Runs after clean-up so the script and style lists hold final paths and the resources
            // already collected can be recognised and skipped.
            IncludeFrontEndResourcesOutsideThemeDirectory(themeDto, themeSourceRootPath);

            if (ValidateTheme)
            {
                // Each Widgets entry maps a content item class to the name of its default widget
                // template; there must be a matching widget template of that class.
                foreach (var widget in themeDto.Widgets)
                {
                    if (!themeDto.ContentItemTemplates.Any(o => o.ContentItemClass.EqualsIgnoreCase(widget.Key) && o.Name.EqualsIgnoreCase(widget.Value) && o.TemplateType == ContentItemTemplateType.Widget))
                    {
                        DealWithException(new ArgumentException($"The Widgets section of the theme.json file specified that the widget '{widget.Key}' use a template with the name of '{widget.Value}' as the default, but no template with that name was found"));
                    }
                }

                // View values were turned into "~/" paths by `CleanUpTheme`, so they are matched
                // against resource FileLocation values of the same form.
                foreach (var view in themeDto.Views)
                {
                    if (!themeDto.FrontEndResources.Any(o => o.FileLocation.EqualsIgnoreCase(view.Value)))
                    {
                        DealWithException(new ArgumentException($"There was no view found for the alias '{view.Key}' with the location of '{view.Value}'"));
                    }
                }

                // A layout or other template with the default page name does not count; the
                // template type must also match.
                if (!themeDto.ContentItemTemplates.Any(o => o.TemplateType == ContentItemTemplateType.Page && o.Name.EqualsIgnoreCase(themeDto.DefaultPageTemplate)))
                {
                    DealWithException(new ArgumentException($"The DefaultPageTemplate was set to {themeDto.DefaultPageTemplate} but there was no template found with this name."));
                }

                if (!themeDto.ContentItemTemplates.Any(o => o.TemplateType == ContentItemTemplateType.Layout && o.Name.EqualsIgnoreCase(themeDto.LayoutTemplate)))
                {
                    DealWithException(new ArgumentException($"The LayoutTemplate was set to {themeDto.LayoutTemplate} but there was no template found with this name."));
                }
            }
        }

        /// <summary>
        /// In development the exception is thrown and stops loading. Otherwise it is only logged
        /// and the caller continues, which usually means skipping the entry.
        /// </summary>
        private void DealWithException(Exception ex)
        {
            if (HostEnvironment.IsDevelopment())
            {
                throw ex;
            }
            else
            {
                LogHelper.For(this).Error("There was an issue trying to load the theme: " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Both branches collect the same six groups with the same filters. Minified .min.css and
        /// .min.js files are left out, and .d.ts files are kept apart from ordinary TypeScript.
        /// Provider paths come from the system resource listing; other paths come from a recursive
        /// search of the mapped folders.
        /// </summary>
        private void ParseFrontEndResources(ThemeDto themeDto, bool isSystemResourceTheme)
        {
            if (isSystemResourceTheme)
            {
                // Contents are read through the provider by virtual path, because a system
                // resource theme has no plain files to read.
                Func<string, string> getContents = fileName => LegacySystemResourceFileProvider.GetContent(fileName);

                var dotLiquidDirectory = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/Directives");
                var dotLiquidFiles = LegacySystemResourceFileProvider.GetFileVirtualPaths(dotLiquidDirectory);
                // Liquid and Razor templates under Views/Directives are registered as DotLiquid
                // resources.
                AddResources(FrontEndResourceLanguage.DotLiquid, themeDto, dotLiquidDirectory, dotLiquidFiles, file => file.EndsWithIgnoreCase(".cshtml") || file.EndsWithIgnoreCase(".liquid"), getContents);

                var stylesDirectory = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Styles");
                var stylesFiles = LegacySystemResourceFileProvider.GetFileVirtualPaths(stylesDirectory);
                // SCSS and CSS come from the same file list; `AddResources` drops a .css file when
                // a .scss file with the same name is listed beside it.
                AddResources(FrontEndResourceLanguage.SCSS, themeDto, stylesDirectory, stylesFiles, file => file.EndsWithIgnoreCase(".scss"), getContents);
                AddResources(FrontEndResourceLanguage.CSS, themeDto, stylesDirectory, stylesFiles, file => file.EndsWithIgnoreCase(".css") && !file.EndsWithIgnoreCase(".min.css"), getContents);

                var scriptsDirectory = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Scripts");
                var scriptFiles = LegacySystemResourceFileProvider.GetFileVirtualPaths(scriptsDirectory);
                // TypeScript excludes .d.ts, and JavaScript beside a same-named .ts file is
                // skipped in `AddResources`. A script pair like app.ts and app.js therefore yields
                // one TypeScript resource.
                AddResources(FrontEndResourceLanguage.TypeScript, themeDto, scriptsDirectory, scriptFiles, file => file.EndsWithIgnoreCase(".ts") && !file.EndsWithIgnoreCase(".d.ts"), getContents);
                AddResources(FrontEndResourceLanguage.JavaScript, themeDto, scriptsDirectory, scriptFiles, file => file.EndsWithIgnoreCase(".js") && !file.EndsWithIgnoreCase(".min.js"), getContents);
                AddResources(FrontEndResourceLanguage.TypeScriptDefinition, themeDto, scriptsDirectory, scriptFiles, file => file.EndsWithIgnoreCase(".d.ts"), getContents);
            }
            else
            {
                // Folders that do not exist are skipped inside `AddWebDirectoryResources`, so a
                // theme may lack any of these folders.
                var dotLiquidDirectory = FileSystemThemeProvider.MapPath(themeDto.ThemeLocation.TrimEnd('/', '\\') + "/Views/Directives");
                AddWebDirectoryResources(FrontEndResourceLanguage.DotLiquid, themeDto, dotLiquidDirectory, file => file.EndsWithIgnoreCase(".cshtml") || file.EndsWithIgnoreCase(".liquid"));

                var stylesDirectory = FileSystemThemeProvider.MapPath(themeDto.ThemeLocation.TrimEnd('/', '\\') + "/Styles");
                AddWebDirectoryResources(FrontEndResourceLanguage.SCSS, themeDto, stylesDirectory, file => file.EndsWithIgnoreCase(".scss"));
                AddWebDirectoryResources(FrontEndResourceLanguage.CSS, themeDto, stylesDirectory, file => file.EndsWithIgnoreCase(".css") && !file.EndsWithIgnoreCase(".min.css"));

                var scriptsDirectory = FileSystemThemeProvider.MapPath(themeDto.ThemeLocation.TrimEnd('/', '\\') + "/Scripts");
                AddWebDirectoryResources(FrontEndResourceLanguage.TypeScript, themeDto, scriptsDirectory, file => file.EndsWithIgnoreCase(".ts") && !file.EndsWithIgnoreCase(".d.ts"));
                AddWebDirectoryResources(FrontEndResourceLanguage.JavaScript, themeDto, scriptsDirectory, file => file.EndsWithIgnoreCase(".js") && !file.EndsWithIgnoreCase(".min.js"));
                AddWebDirectoryResources(FrontEndResourceLanguage.TypeScriptDefinition, themeDto, scriptsDirectory, file => file.EndsWithIgnoreCase(".d.ts"));
            }
        }

        /// <summary>
        /// Starts from an empty template list, so earlier templates on the DTO are discarded.
        /// Templates are added folder by folder, and where a class, name and type repeat, the first
        /// one added stays. For disk themes only, missing page, layout and navigation menu
        /// templates are filled from the built-in Responsive theme. Last of all, the parent theme's
        /// templates fill any gaps.
        /// </summary>
        private void ParseContentItemTemplates(ThemeDto themeDto, bool isSystemResourceTheme, string themeSourceRootPath)
        {
            themeDto.ContentItemTemplates = new List<ContentItemTemplateDto>();

            if (isSystemResourceTheme)
            {
                Func<string, string> getContents = fileName => LegacySystemResourceFileProvider.GetContent(fileName);

                var widgetsDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/Widgets/");
                var widgetFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(widgetsDirectoryPath);
                AddContentItemTemplates(themeDto, widgetFilePaths, getContents, themeSourceRootPath);

                var pageDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/Pages/");
                // Pages, layouts, layout sections and navigation menus keep only .liquid files.
                // Widgets and SEO catalog folders accept every file.
                var pageFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(pageDirectoryPath, path => path.EndsWithIgnoreCase(".liquid"));
                AddContentItemTemplates(themeDto, pageFilePaths, getContents, themeSourceRootPath);

                var layoutDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/Layouts/");
                var layoutFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(layoutDirectoryPath, path => path.EndsWithIgnoreCase(".liquid"));
                AddContentItemTemplates(themeDto, layoutFilePaths, getContents, themeSourceRootPath);

                var layoutSectionDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/LayoutSections/");
                var layoutSectionFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(layoutSectionDirectoryPath, path => path.EndsWithIgnoreCase(".liquid"));
                AddContentItemTemplates(themeDto, layoutSectionFilePaths, getContents, themeSourceRootPath);

                var navigationMenuDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/NavigationMenus/");
                var navigationMenuFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(navigationMenuDirectoryPath, path => path.EndsWithIgnoreCase(".liquid"));
                AddContentItemTemplates(themeDto, navigationMenuFilePaths, getContents, themeSourceRootPath);

                var seoCatalogDirectoryPath = CombineThemeSourcePaths(themeDto.ThemeLocation, "/Views/SeoCatalog/");
                var seoCatalogFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(seoCatalogDirectoryPath);

                AddContentItemTemplates(themeDto, seoCatalogFilePaths, getContents, themeSourceRootPath);
            }
            else
            {
                // Each call maps one subfolder under the theme and adds every matching file in it
                // and in nested folders. A missing folder adds nothing.
                void addFiles(string subDirectory, string filter)
                {
                    var widgetDirectory = FileSystemThemeProvider.MapPath(themeDto.ThemeLocation.TrimEnd('/', '\\') + subDirectory);
                    if (!FileSystemProvider.Current.DirectoryExists(widgetDirectory))
                    {
                        return;
                    }

                    var files = FileSystemProvider.Current.EnumerateFiles(widgetDirectory, filter, SearchOption.AllDirectories).ToList();

                    // Files are read as plain text from their physical paths.
                    AddContentItemTemplates(themeDto, files, o => FileSystemProvider.Current.ReadAllText(o), themeSourceRootPath);
                }

                // Widgets and SEO catalog take every extension, the others only .liquid, the same
                // as in the system resource branch.
                addFiles("/Views/Widgets", "*.*");
                addFiles("/Views/SeoCatalog", "*.*");
                addFiles("/Views/Pages", "*.liquid");
                addFiles("/Views/Layouts", "*.liquid");
                addFiles("/Views/LayoutSections", "*.liquid");
                addFiles("/Views/NavigationMenus", "*.liquid");

                // The fallback runs only when the theme has no page templates at all; one page
                // template of its own turns it off.
                if (themeDto.ContentItemTemplates.Count(o => o.TemplateType == ContentItemTemplateType.Page) == 0)
                {
                    // The fallback files are system resource paths, so `AddContentItemTemplates`
                    // keeps their locations as they are.
                    var defaultPageFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths("~/SystemResources/Themes/Responsive/Views/Pages", path => path.EndsWithIgnoreCase(".liquid"));
                    AddContentItemTemplates(themeDto, defaultPageFilePaths, fileName => LegacySystemResourceFileProvider.GetContent(fileName), themeSourceRootPath);
                }

                if (themeDto.ContentItemTemplates.Count(o => o.TemplateType == ContentItemTemplateType.Layout) == 0)
                {
                    var defaultLayoutFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths("~/SystemResources/Themes/Responsive/Views/Layouts", path => path.EndsWithIgnoreCase(".liquid"));
                    AddContentItemTemplates(themeDto, defaultLayoutFilePaths, fileName => LegacySystemResourceFileProvider.GetContent(fileName), themeSourceRootPath);
                }

                if (themeDto.ContentItemTemplates.Count(o => o.TemplateType == ContentItemTemplateType.NavigationMenu) == 0)
                {
                    var defaultNavigationMenuFilePaths = LegacySystemResourceFileProvider.GetFileVirtualPaths("~/SystemResources/Themes/Responsive/Views/NavigationMenus", path => path.EndsWithIgnoreCase(".liquid"));
                    AddContentItemTemplates(themeDto, defaultNavigationMenuFilePaths, fileName => LegacySystemResourceFileProvider.GetContent(fileName), themeSourceRootPath);
                }
            }

            // Runs after the theme's own templates, so a template of the child theme overrides a
            // parent template with the same class, name and type.
            AddParentContentItemTemplates(themeDto);
        }

        /// <summary>
        /// Copies the parent's template objects by reference into this theme's list. A parent's
        /// template is skipped when the child already has one with the same class, name and type,
        /// compared without case.
        /// </summary>
        private static void AddParentContentItemTemplates(ThemeDto themeDto)
        {
            if (themeDto.Parent == null)
            {
                return;
            }

            foreach (var contentItemTemplate in themeDto.Parent.ContentItemTemplates)
            {
                if (!themeDto.ContentItemTemplates.Any(o =>
                    o.ContentItemClass.EqualsIgnoreCase(contentItemTemplate.ContentItemClass) &&
                    o.Name.EqualsIgnoreCase(contentItemTemplate.Name) &&
                    o.TemplateType == contentItemTemplate.TemplateType))
                {
                    themeDto.ContentItemTemplates.Add(contentItemTemplate);
                }
            }
        }

        /// <summary>
        /// Builds one template per file. The name is the file name without extension, and the class
        /// is the name of the folder holding the file. The type comes from which Views subfolder
        /// appears in the location.
        /// </summary>
        private void AddContentItemTemplates(ThemeDto themeDto, IList<string> fileNames, Func<string, string> getFileContents, string themeSourceRootPath)
        {
            // Used as the base for turning physical paths into "~/" paths; `FindProperBasePath`
            // swaps it when a file lies outside it.
            var rootWebDirectory = FileSystemThemeProvider.MapPath("~");

            // A null list from a provider is treated as empty.
            foreach (var filePath in fileNames ?? new List<string>())
            {
                var fileName = Path.GetFileName(filePath);
                var templateName = Path.GetFileNameWithoutExtension(fileName);

                var fileLocation = filePath;
                if (!LegacySystemResourceFileProvider.IsSystemResourcePath(filePath))
                {
                    // When the file is not under the mapped web root, the base falls back to the
                    // application root taken from the App_Data mapping.
                    var basePath = FindProperBasePath(rootWebDirectory, filePath);

                    // First makes a "~/" path relative to the web root. Then it removes as many
                    // leading characters as themeSourceRootPath has, so this relies on the
                    // location starting with that root in the same "~/" form.
                    fileLocation = "~/" + filePath.Substring(basePath.Length).Replace("\\", "/").TrimStart('/');
                    fileLocation = "~/" + fileLocation.Substring(themeSourceRootPath.Length).TrimStart('~', '/');
                }

                // The type test further down uses the same "/pages/" check, so page detection and
                // page typing agree.
                var isPage = fileLocation.ContainsCaseInsensitive("/pages/");
                // Takes the directory part of the original path and keeps its last segment. For
                // example, ".../Views/Widgets/RichContent/Default.liquid" gives class
                // "RichContent" and name "Default".
                var contentItemClass = filePath.Substring(0, filePath.Length - fileName.Length).Replace("\\", "/").Trim('/');
                contentItemClass = contentItemClass.Substring(contentItemClass.LastIndexOf("/") + 1);
                // Pages directly in the Pages folder would get class "Pages", so the class is
                // cleared. Only pages in Header or Footer subfolders keep a class.
                if (isPage && !contentItemClass.EqualsIgnoreCase("Header") && !contentItemClass.EqualsIgnoreCase("Footer"))
                {
                    contentItemClass = string.Empty;
                }

                // The checks run in order and ignore case, and the first folder name found decides
                // the type. A file under none of these folders is treated as a widget.
                var templateType = fileLocation.ContainsCaseInsensitive("/pages/")
                    ? ContentItemTemplateType.Page
                    : fileLocation.ContainsCaseInsensitive("/layouts/")
                        ? ContentItemTemplateType.Layout
                        : fileLocation.ContainsCaseInsensitive("/layoutSections/")
                            ? ContentItemTemplateType.LayoutSection
                            : fileLocation.ContainsCaseInsensitive("/navigationMenus/")
                                ? ContentItemTemplateType.NavigationMenu
                                : fileLocation.ContainsCaseInsensitive("/seoCatalog/")
                                    ? ContentItemTemplateType.SeoPage
                                    : ContentItemTemplateType.Widget;

                // Two files with the same class, name and type cannot both be kept. The one added
                // first wins, and the later one is reported and skipped.
                var dupContentItemTemplate = themeDto.ContentItemTemplates.FirstOrDefault(o => o.ContentItemClass.EqualsIgnoreCase(contentItemClass) && o.Name.EqualsIgnoreCase(templateName) && o.TemplateType == templateType);
                if (dupContentItemTemplate != null)
                {
                    DealWithException(new InvalidOperationException($"The theme at '{themeDto.ThemeLocation}' contains two templates for '{contentItemClass}' named '{templateName}' at '{dupContentItemTemplate.FileLocation}' and '{fileLocation}'. One of them needs to be removed."));
                    continue;
                }

                // Contents are read now, through the delegate the caller supplied for this source.
                themeDto.ContentItemTemplates.Add(new ContentItemTemplateDto
                {
                    ContentItemClass = contentItemClass,
                    Name = templateName,
                    HtmlContent = getFileContents(filePath),
                    FileLocation = fileLocation,
                    TemplateType = templateType
                });
            }
        }

        /// <summary>
        /// Turns every resource and section path into its final "~/" form with the theme source
        /// root removed. The section lists must be processed before `ThemeLocation` is stripped,
        /// because `MakePathRooted` matches the unstripped location against the root.
        /// </summary>
        private void CleanUpTheme(ThemeDto theme, string themeSourceRootPath)
        {
            foreach (var frontEndResource in theme.FrontEndResources)
            {
                frontEndResource.FileLocation = StripThemeSourceRoot(frontEndResource.FileLocation, themeSourceRootPath);
            }

            // Shared across all sections, so a file already claimed by an earlier section is not
            // repeated in a later one. That makes the order of the calls below matter: Styles come
            // first and BodyEndScripts last.
            var processedResourcePaths = new List<ResourcePath>();

            theme.Styles = ProcessPaths(theme, theme.Styles, "Styles", themeSourceRootPath, processedResourcePaths);
            theme.DefinitionScripts = ProcessPaths(theme, theme.DefinitionScripts, "DefinitionScripts", themeSourceRootPath, processedResourcePaths);
            theme.HeadScripts = ProcessPaths(theme, theme.HeadScripts, "HeadScripts", themeSourceRootPath, processedResourcePaths);
            theme.BodyStartScripts = ProcessPaths(theme, theme.BodyStartScripts, "BodyStartScripts", themeSourceRootPath, processedResourcePaths);
            theme.BodyEndScripts = ProcessPaths(theme, theme.BodyEndScripts, "BodyEndScripts", themeSourceRootPath, processedResourcePaths);
            theme.ThemeLocation = StripThemeSourceRoot(theme.ThemeLocation, themeSourceRootPath);

            // Iterates over a copy, because assigning through the indexer while looping over the
            // dictionary itself would invalidate the enumerator.
            foreach (var view in theme.Views.ToList())
            {
                // View paths that already start with "~" are kept. Others count as relative to the
                // theme and are placed under the stripped `ThemeLocation`, for example
                // "Views/Home.liquid" becomes "~/Themes/Foo/Views/Home.liquid".
                if (!view.Value.StartsWith("~"))
                {
                    theme.Views[view.Key] = CombineThemeSourcePaths(theme.ThemeLocation, view.Value);
                }
            }
        }

        /// <summary>
        /// Cleans one section. It records the results in the shared list for later sections and
        /// returns only the final paths.
        /// </summary>
        private IList<string> ProcessPaths(ThemeDto theme, IList<string> paths, string pathType, string themeSourceRootPath, List<ResourcePath> processedResourcePaths)
        {
            var cleanedPaths = CleanUpPaths(paths, themeSourceRootPath, theme, processedResourcePaths, pathType);
            processedResourcePaths.AddRange(cleanedPaths);
            return cleanedPaths.Select(o => o.ActualPath).ToList();
        }

        /// <summary>
        /// Removes the root by character count, not by matching text, so the path must begin with
        /// the root. For example, "~/Areas/X/Themes/Foo/a.js" with root "~/Areas/X/" gives
        /// "~/Themes/Foo/a.js".
        /// </summary>
        private string StripThemeSourceRoot(string path, string themeSourceRootPath)
        {
            path = path.TrimStart('~', '/');
            themeSourceRootPath = themeSourceRootPath.TrimStart('~', '/').TrimEnd('/');

            return "~/" + path.Substring(themeSourceRootPath.Length).TrimStart('/');
        }

        /// <summary>
        /// Lists files recursively only when the mapped folder exists; contents are read from disk.
        /// </summary>
        private void AddWebDirectoryResources(FrontEndResourceLanguage language, ThemeDto themeDto, string rootDirectory, Func<string, bool> filter)
        {
            if (FileSystemProvider.Current.DirectoryExists(rootDirectory))
            {
                var files = FileSystemProvider.Current.EnumerateFiles(rootDirectory, "*.*", SearchOption.AllDirectories).ToList();
                AddResources(language, themeDto, rootDirectory, files, filter, o => FileSystemProvider.Current.ReadAllText(o));
            }
        }

        /// <summary>
        /// Registers the files that pass the filter, except compiled outputs whose source sits in
        /// the same list. A .js file is skipped when a matching .ts exists, and a .css file when a
        /// matching .scss exists.
        /// </summary>
        private void AddResources(FrontEndResourceLanguage language, ThemeDto themeDto, string containingDirectory, IList<string> files, Func<string, bool> filter, Func<string, string> getFileContents)
        {
            // The "~/" location of each resource is measured from the mapped web root.
            var baseDirectory = FileSystemThemeProvider.MapPath("~");

            foreach (var file in files.Where(filter))
            {
                // The sibling check compares without case against the lower-cased name with the
                // extension swapped, so "App.JS" is skipped when "app.ts" is listed.
                if (file.EndsWith(".js", StringComparison.OrdinalIgnoreCase) && files.FirstOrDefault(o => o.EqualsIgnoreCase(file.ToLower().Replace(".js", ".ts"))) != null)
                {
                    continue;
                }

                if (file.EndsWith(".css", StringComparison.OrdinalIgnoreCase) && files.FirstOrDefault(o => o.EqualsIgnoreCase(file.ToLower().Replace(".css", ".scss"))) != null)
                {
                    continue;
                }

                AddFrontEndResource(themeDto, file, containingDirectory, baseDirectory, language, getFileContents);
            }
        }

        /// <summary>
        /// Registers local scripts and styles named in theme.json that lie outside the theme's own
        /// folders and were not collected by `ParseFrontEndResources`.
        /// </summary>
        private void IncludeFrontEndResourcesOutsideThemeDirectory(ThemeDto themeDto, string themeSourceRootPath)
        {
            // Resource locations are measured from the physical source root, while groups are
            // measured from the web root inside it.
            var compiledAreaDirectory = FileSystemThemeProvider.MapPath(CombineThemeSourcePaths("~/", themeSourceRootPath));
            var themeSourceWebRootDirectory = FileSystemThemeProvider.MapPath(CombineThemeSourcePaths(CombineThemeSourcePaths("~/", themeSourceRootPath), themeDto.ThemeSourceWebRoot));

            // At this point the lists hold paths already cleaned by `CleanUpTheme`.
            foreach (var file in themeDto.BodyEndScripts.Concat(themeDto.BodyStartScripts).Concat(themeDto.HeadScripts).Concat(themeDto.Styles).Concat(themeDto.DefinitionScripts))
            {
                // A file with any other extension is registered as JavaScript.
                var resourceType = FrontEndResourceLanguage.JavaScript;

                // Remote URLs and system resources are not read from disk, so they are skipped.
                if (file.StartsWithIgnoreCase("https:") || file.StartsWithIgnoreCase("http:") || LegacySystemResourceFileProvider.IsSystemResourcePath(file))
                {
                    continue;
                }

                // Files already gathered from the theme folder keep their existing entry.
                if (themeDto.FrontEndResources.Any(o => o.FileLocation.EqualsIgnoreCase(file)))
                {
                    continue;
                }

                var includeFilePath = FileSystemThemeProvider.MapPath(CombineThemeSourcePaths(themeSourceRootPath, file));

                // Prefers the source file: a .js with a .ts beside it is read as TypeScript from
                // the .ts, and a .css with a .scss beside it is read as SCSS. These extension
                // checks are case-sensitive.
                if (includeFilePath.EndsWith(".js"))
                {
                    resourceType = FrontEndResourceLanguage.JavaScript;

                    var tsFileName = includeFilePath.Replace(".js", ".ts");
                    if (FileSystemProvider.Current.FileExists(tsFileName))
                    {
                        resourceType = FrontEndResourceLanguage.TypeScript;
                        includeFilePath = tsFileName;
                    }
                }
                else if (includeFilePath.EndsWith(".css"))
                {
                    resourceType = FrontEndResourceLanguage.CSS;

                    var scssFilePath = includeFilePath.Replace(".css", ".scss");
                    if (FileSystemProvider.Current.FileExists(scssFilePath))
                    {
                        resourceType = FrontEndResourceLanguage.SCSS;
                        includeFilePath = scssFilePath;
                    }
                }
                else if (includeFilePath.EndsWith(".scss"))
                {
                    resourceType = FrontEndResourceLanguage.SCSS;
                }
                else if (includeFilePath.EndsWith(".ts"))
                {
                    resourceType = FrontEndResourceLanguage.TypeScript;
                }

                // The existence check uses the final path, so a swapped .ts or .scss is what must
                // exist.
                if (!FileSystemProvider.Current.FileExists(includeFilePath))
                {
                    DealWithException(new ArgumentException($"There was no file found for '{file}' at {includeFilePath}"));
                    continue;
                }

                AddFrontEndResource(themeDto, includeFilePath, themeSourceWebRootDirectory, compiledAreaDirectory, resourceType, o => FileSystemProvider.Current.ReadAllText(o));
            }
        }

        /// <summary>
        /// Builds one resource entry. The name has its extension removed, twice for .d.ts. The
        /// group is the folder path below containingDirectory with backslashes turned into dashes.
        /// For example, "...\Scripts\Widgets\Nav\menu.ts" under "...\Scripts" gives the group
        /// "Widgets-Nav".
        /// </summary>
        private void AddFrontEndResource(ThemeDto themeDto, string file, string containingDirectory, string baseDirectory, FrontEndResourceLanguage language, Func<string, string> getFileContents)
        {
            var name = Path.GetFileNameWithoutExtension(file);
            if (file.EndsWith(".d.ts", StringComparison.OrdinalIgnoreCase))
            {
                // "site.d.ts" first becomes "site.d" and then "site".
                name = Path.GetFileNameWithoutExtension(name);
            }

            // Relies on the file lying under containingDirectory, since the prefix is removed by
            // length.
            var folderPath = file.Substring(containingDirectory.Length).TrimStart('/', '\\');
            // Only backslashes become dashes; forward-slash separators stay in the group.
            folderPath = folderPath.Substring(0, folderPath.Length - Path.GetFileName(folderPath).Length).TrimEnd('/', '\\').Replace("\\", "-");

            // This is to remove the Themes folder, if the resource was in the root Themes folder this will be left empty
            if (folderPath.StartsWithIgnoreCase("Themes-"))
            {
                folderPath = folderPath.Substring("Themes-".Length);
            }

            var fileLocation = file;
            if (!LegacySystemResourceFileProvider.IsSystemResourcePath(file))
            {
                // May swap the base for the application root when the file is not under the given
                // base.
                baseDirectory = FindProperBasePath(baseDirectory, file);

                fileLocation = "~/" + file.Substring(baseDirectory.Length).Replace("\\", "/").TrimStart('/');
            }

            var frontEndResourceDto = new FrontEndResourceDto
            {
                Language = language,
                Name = name,
                Group = folderPath,
                Content = getFileContents(file),
                FileLocation = fileLocation
            };

            themeDto.FrontEndResources.Add(frontEndResourceDto);
        }

        /// <summary>
        /// Expands wildcards, then removes duplicates by final path without regard to case; the
        /// first occurrence wins. Remote URLs pass unchecked. Local paths become rooted, get the
        /// theme source web root as a prefix and must exist, or they are reported and dropped.
        /// </summary>
        private IList<ResourcePath> CleanUpPaths(IList<string> themePaths, string themeSourceRootPath, ThemeDto theme, IList<ResourcePath> usedPaths, string section)
        {
            var resourcePaths = ExpandWildcards(themePaths, themeSourceRootPath, theme, usedPaths, section);

            // The set alone would compare objects by reference, so `addPath` checks for an equal
            // path itself.
            var newPaths = new HashSet<ResourcePath>();

            void addPath(ResourcePath path)
            {
                if (!newPaths.Any(s => s.ActualPath.EqualsIgnoreCase(path.ActualPath)))
                {
                    newPaths.Add(path);
                }
            }

            foreach (var resourcePath in resourcePaths)
            {
                if (resourcePath.ActualPath.StartsWithIgnoreCase("http:") || resourcePath.ActualPath.StartsWithIgnoreCase("https:"))
                {
                    addPath(resourcePath);
                    continue;
                }

                var mappedThemePath = resourcePath.ActualPath;
                if (!LegacySystemResourceFileProvider.IsSystemResourcePath(resourcePath.ActualPath))
                {
                    // Relative entries are first placed under the theme's folder.
                    if (!resourcePath.ActualPath.StartsWith("~/"))
                    {
                        resourcePath.ActualPath = MakePathRooted(resourcePath.ActualPath, themeSourceRootPath, theme);
                    }

                    // ActualPath is mutated on the shared object and becomes the path the section
                    // finally returns. mappedThemePath adds the source root only for the existence
                    // check.
                    resourcePath.ActualPath = CombineThemeSourcePaths(theme.ThemeSourceWebRoot, resourcePath.ActualPath);
                    mappedThemePath = CombineThemeSourcePaths(themeSourceRootPath, resourcePath.ActualPath);
                }

                // Existence is checked through whichever provider owns the path, system resources
                // or the mapped disk.
                if ((LegacySystemResourceFileProvider.IsSystemResourcePath(mappedThemePath) && !LegacySystemResourceFileProvider.FileExists(mappedThemePath)) ||
                    (!LegacySystemResourceFileProvider.IsSystemResourcePath(mappedThemePath) && !FileSystemProvider.Current.FileExists(FileSystemThemeProvider.MapPath(mappedThemePath))))
                {
                    DealWithException(new ArgumentException($"There was no file found at {resourcePath.ActualPath}"));
                    continue;
                }

                addPath(resourcePath);
            }

            return newPaths.ToList();
        }

        /// <summary>
        /// Turns each section entry into `ResourcePath` objects and expands entries ending in "*"
        /// into the files found in that folder and below. Files already used by an earlier section
        /// are skipped. Within the section, a more specific entry for the same file moves that file
        /// to the later entry's position.
        /// </summary>
        private IList<ResourcePath> ExpandWildcards(IList<string> themePaths, string themeSourceRootPath, ThemeDto theme, IList<ResourcePath> usedPaths, string section)
        {
            var resourcePaths = new List<ResourcePath>();

            void addPath(string path, string pathSource)
            {
                // A file used by an earlier section never appears again. It is reported only when
                // both the earlier and the current entries named the file explicitly, not through
                // a wildcard.
                var resourcePathUsed = usedPaths.FirstOrDefault(o => o.ActualPath.EqualsIgnoreCase(path));
                if (resourcePathUsed != null)
                {
                    if (resourcePathUsed.ActualPath.EqualsIgnoreCase(resourcePathUsed.ThemePath) && path.EqualsIgnoreCase(pathSource))
                    {
                        DealWithException(new ArgumentException($"{path} was included in two sections ({resourcePathUsed.Section}, {section})"));
                    }

                    return;
                }

                var resourcePath = resourcePaths.SingleOrDefault(o => o.ActualPath.EqualsIgnoreCase(path));
                if (resourcePath == null)
                {
                    resourcePaths.Add(new ResourcePath {ActualPath = path, ThemePath = pathSource, Section = section});
                    return;
                }

                // A later match from an entry that is no more specific, going by the length of the
                // entry path, leaves the file where it is.
                if (resourcePath.ThemePath.Length >= pathSource.Length)
                {
                    return;
                }

                // If there was a wildcard with a lower hierarchy in the list
                resourcePath.ThemePath = path;
                resourcePaths.Remove(resourcePath);
                resourcePaths.Add(resourcePath);
            }

            foreach (var themePath in themePaths)
            {
                // Entries without a wildcard are only rooted; remote URLs and "~/" paths are kept
                // as they are.
                if (!themePath.EndsWith("*"))
                {
                    var path = themePath;
                    if (!themePath.StartsWith("~/") && !themePath.StartsWithIgnoreCase("https:") && !themePath.StartsWithIgnoreCase("http:"))
                    {
                        path = MakePathRooted(path, themeSourceRootPath, theme);
                    }

                    addPath(path, path);
                    continue;
                }

                var themePathWithoutWildcard = themePath.Replace("*", string.Empty);
                // Keeps the rooted form before the web root and source root are added. The
                // expanded files are tagged with it, which makes it the entry path measured in
                // `addPath`.
                var themePathWithoutWildcardWasRelative = themePathWithoutWildcard;

                if (!LegacySystemResourceFileProvider.IsSystemResourcePath(themePathWithoutWildcard))
                {
                    if (!themePathWithoutWildcard.StartsWith("~/"))
                    {
                        themePathWithoutWildcard = MakePathRooted(themePathWithoutWildcard, themeSourceRootPath, theme);
                        themePathWithoutWildcardWasRelative = themePathWithoutWildcard;
                    }

                    themePathWithoutWildcard = CombineThemeSourcePaths(theme.ThemeSourceWebRoot, themePathWithoutWildcard);
                    themePathWithoutWildcard = CombineThemeSourcePaths(themeSourceRootPath, themePathWithoutWildcard);
                }

                // Stays empty for system resources, so `FindFiles` keeps their virtual paths
                // whole.
                var mappedRootPath = string.Empty;

                IList<string> virtualPaths;
                if (LegacySystemResourceFileProvider.IsSystemResourcePath(themePathWithoutWildcard))
                {
                    // Provider paths lose their "~/SystemResources/" prefix so they match the form
                    // of the other section paths.
                    virtualPaths = LegacySystemResourceFileProvider.GetFileVirtualPaths(themePathWithoutWildcard).Select(o => $"~/{o.Substring("~/SystemResources/".Length)}").ToList();
                }
                else
                {
                    mappedRootPath = FileSystemThemeProvider.MapPath(themePathWithoutWildcard);
                    if (FileSystemProvider.Current.DirectoryExists(mappedRootPath))
                    {
                        // Each enumerated path loses lengthToRemove - 2 characters starting at
                        // index 2, the length of the combined source root and web root path
                        // without its "~/".
                        var lengthToRemove = CombineThemeSourcePaths(themeSourceRootPath, theme.ThemeSourceWebRoot).Length;

                        virtualPaths = FileSystemProvider.Current.EnumerateFiles(mappedRootPath, "*.*", SearchOption.AllDirectories).Select(o => o.Remove(2, lengthToRemove - 2)).ToList();
                    }
                    else
                    {
                        virtualPaths = new List<string>();
                    }

                    // The base path is different for mappedRootPath so we need to override it here
                    mappedRootPath = FileSystemThemeProvider.MapPath("~");
                }

                // Keeps only script and style files, and prefers .ts and .scss over same-named .js
                // and .css.
                var relativePaths = FindFiles(virtualPaths, mappedRootPath);
                foreach (var relativePath in relativePaths)
                {
                    addPath(relativePath, themePathWithoutWildcardWasRelative);
                }
            }

            return resourcePaths;
        }

        /// <summary>
        /// Rebuilds a theme-relative path as "~/" plus the theme folder with the source root and
        /// web root removed. For example, location "~/Areas/X/SystemResources/Themes/Foo/", root
        /// "~/Areas/X" and web root "SystemResources" turn "js/app.js" into
        /// "~/Themes/Foo/js/app.js". Otherwise the path comes back unchanged.
        /// </summary>
        private string MakePathRooted(string path, string themeSourceRootPath, ThemeDto theme)
        {
            if (theme.ThemeLocation.StartsWithIgnoreCase(themeSourceRootPath))
            {
                var strippedThemeDirectory = theme.ThemeLocation.Substring(themeSourceRootPath.Length).TrimStart('/', '~');

                if (strippedThemeDirectory.StartsWithIgnoreCase(theme.ThemeSourceWebRoot))
                {
                    strippedThemeDirectory = strippedThemeDirectory.Substring(theme.ThemeSourceWebRoot.Length).TrimStart('/').TrimEnd('/');
                    path = ("~/" + strippedThemeDirectory.TrimStart('/') + "/" + path.TrimStart('/')).Replace("//", "/");
                }
            }

            return path;
        }

        /// <summary>
        /// Files of other types are dropped. A .d.ts is always added, and a .js or .css is replaced
        /// by a .ts or .scss of the same name from the list, matched with case. Because results are
        /// deduplicated, "app.js" and "app.ts" yield a single "~/app.ts".
        /// </summary>
        private IEnumerable<string> FindFiles(IList<string> files, string basePath)
        {
            var newPaths = new List<string>();

            foreach (var file in files)
            {
                if (file.EndsWith(".d.ts"))
                {
                    AddFileToResultList(basePath, file, newPaths);
                }
                else if (file.EndsWith(".js") || file.EndsWith(".ts"))
                {
                    // The check for .d.ts comes first; otherwise a declaration file would be
                    // handled as ordinary TypeScript.
                    var tsPath = file.EndsWith(".js") ? files.FirstOrDefault(o => o == file.Replace(".js", ".ts")) : file;
                    AddFileToResultList(basePath, tsPath ?? file, newPaths);
                }
                else if (file.EndsWith(".css") || file.EndsWith(".scss"))
                {
                    var sassPath = file.EndsWith(".css") ? files.FirstOrDefault(o => o == file.Replace(".css", ".scss")) : file;
                    AddFileToResultList(basePath, sassPath ?? file, newPaths);
                }
            }

            return newPaths;
        }

        /// <summary>
        /// Removes the base by length and adds the result only when an equal path is not already
        /// there, with case counting.
        /// </summary>
        private void AddFileToResultList(string basePath, string fileToAdd, List<string> result)
        {
            var properBasePath = FindProperBasePath(basePath, fileToAdd);
            var virtualPath = fileToAdd.Substring(properBasePath.Length).Replace("\\", "/").TrimStart('~', '/');
            virtualPath = "~/" + virtualPath;

            if (!result.Contains(virtualPath))
            {
                result.Add(virtualPath);
            }
        }

        /// <summary>
        /// Joins two paths into one "~/" path with forward slashes. For example, ("~/Areas/X/",
        /// "/Styles") gives "~/Areas/X/Styles", and ("~/", "Themes") gives "~//Themes", which the
        /// final replace turns into "~/Themes".
        /// </summary>
        private string CombineThemeSourcePaths(string path1, string path2)
        {
            return ("~/" + path1.Replace("\\", "/").TrimStart('/', '~').TrimEnd('/') + "/" + path2.Replace("\\", "/").TrimStart('~', '/')).Replace("//", "/");
        }

        /// <summary>
        /// Keeps basePath when filePath starts with it, ignoring case. Otherwise it maps
        /// "~/App_Data" and drops the last nine characters to reach the application root.
        /// </summary>
        private string FindProperBasePath(string basePath, string filePath)
        {
            var properBasePath = basePath;
            if (!filePath.StartsWithIgnoreCase(basePath))
            {
                properBasePath = FileSystemThemeProvider.MapPath("~/App_Data");
                properBasePath = properBasePath.Substring(0, properBasePath.Length - "/App_Data".Length);
            }

            return properBasePath;
        }

        /// <summary>
        /// Tracks one expanded file through wildcard expansion and clean-up, so that duplicates can
        /// be detected within a section and across sections.
        /// </summary>
        private class ResourcePath
        {
            /// <summary>
            /// The section entry the file came from: the explicit path itself, or a folder prefix
            /// for a wildcard.
            /// </summary>
            public string ThemePath { get; set; }

            /// <summary>
            /// The expanded path. It equals ThemePath only for explicit entries, and `CleanUpPaths`
            /// rewrites it to its final rooted form.
            /// </summary>
            public string ActualPath { get; set; }

            /// <summary>
            /// Name of the theme.json section, used in duplicate messages.
            /// </summary>
            public string Section { get; set; }
        }
    }
}
