/*
 * Syncs front-end resource files into the FrontEndResource table. The files are system resources
 * from SystemResourceFileProvider plus files under the web project's Scripts and Themes folders.
 * Gathering builds FrontEndResourceData records through AddResources, which derives group, name,
 * language and file location for each file. LoadDataIntoDb matches each record by group, name and
 * language and creates any missing row. It adds a version when content changed, passes changed ids
 * to the TypeScript and SCSS compilation services, and flags system rows whose file location was
 * not found as deleted. One unit of work, taken in the constructor, is shared by all these steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Hosting;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.WebFramework.Theming
{
    public class FrontEndResourceDataLoader : IFrontEndResourceDataLoader, IDependency
    {
        /// <summary>
        /// Obtained once in the constructor, so every repository lookup and Save during a load goes
        /// through the same unit of work.
        /// </summary>
        protected readonly IUnitOfWork UnitOfWork;

        protected readonly ITypeScriptCompilationService TypeScriptCompilationService;

        protected readonly IScssCompilationService ScssCompilationService;

        protected readonly ISystemResourceFileProvider SystemResourceFileProvider;

        public FrontEndResourceDataLoader(IUnitOfWorkFactory unitOfWorkFactory, ITypeScriptCompilationService typeScriptCompilationService, IScssCompilationService scssCompilationService, ISystemResourceFileProvider systemResourceFileProvider)
        {
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            TypeScriptCompilationService = typeScriptCompilationService;
            ScssCompilationService = scssCompilationService;
            SystemResourceFileProvider = systemResourceFileProvider;
        }

        public virtual void LoadDataIntoDb()
        {
            var frontEndResourceRepository = UnitOfWork.GetRepository<FrontEndResource>();
            var typeScriptResources = new List<Guid>();
            var scssResources = new List<Guid>();

            var frontEndResources = GetFrontEndResources();

            foreach (var resource in frontEndResources)
            {
                // A missing row is inserted and saved at once, so this can save mid-loop.
                var frontEndResource = GetFrontEndResource(frontEndResourceRepository, resource);

                // A file found again revives a row that an earlier run flagged as deleted.
                frontEndResource.IsDeleted = false;

                // The highest VersionNumber counts as current. Content is compared by string
                // equality, so any textual difference, including whitespace, produces a new
                // version.
                var currentVersion = frontEndResource.Versions.OrderByDescending(o => o.VersionNumber).FirstOrDefault();

                if (currentVersion == null || currentVersion.Content != resource.Content)
                {
                    // Example: latest version 3 gives 4; a resource with no versions starts at 1.
                    var currentVersionNumber = currentVersion != null ? currentVersion.VersionNumber + 1 : 1;

                    frontEndResource.Status = FrontEndResourceStatus.Draft.ToString();
                    frontEndResource.LastEditedVersionNumber = currentVersionNumber;

                    // Only ids whose content changed are queued, so the compilation services are
                    // told about changed resources only.
                    if (resource.LanguageType == FrontEndResourceLanguage.TypeScript || resource.LanguageType == FrontEndResourceLanguage.TypeScriptDefinition)
                    {
                        typeScriptResources.Add(frontEndResource.Id);
                    }

                    if (resource.LanguageType == FrontEndResourceLanguage.Sass)
                    {
                        scssResources.Add(frontEndResource.Id);
                    }

                    // The new version and LastEditedOn both take their time from
                    // DateTimeProvider.Current.Now.
                    frontEndResource.Versions.Add(new FrontEndResourceVersion { Content = resource.Content, VersionNumber = currentVersionNumber, PublishedOn = DateTimeProvider.Current.Now });
                    frontEndResource.LastEditedContent = resource.Content;
                    // Status ends as the Published value, replacing the Draft value assigned
                    // above.
                    frontEndResource.Status = ContentItemTemplateStatus.Published.ToString();
                    frontEndResource.LastEditedOn = DateTimeProvider.Current.Now;
                    frontEndResource.LastEditedVersionNumber = currentVersionNumber;
                    frontEndResource.ResourceType = FrontEndResource.GetResourceTypeForLanguage(resource.LanguageType).ToString();
                    frontEndResource.Language = resource.LanguageType.ToString();
                    frontEndResource.FileLocation = resource.FileLocation;
                    frontEndResource.IsFromFileSystem = true;
                    frontEndResource.IsSystemResource = true;
                }
            }

            // Both services are called even when their lists are empty.
            TypeScriptCompilationService.MarkThemeVersionsThatNeedToBeCompiled(typeScriptResources);
            ScssCompilationService.MarkThemeVersionsThatNeedToBeCompiled(scssResources);

            // Saved before the deletion pass; the IsDeleted flags set below are saved at the end.
            UnitOfWork.Save();

            // Every system-resource row is checked, including those just updated above.
            var deletedResources = UnitOfWork.GetRepository<FrontEndResource>().GetTable().Where(o => o.IsSystemResource);

            foreach (var resource in deletedResources)
            {
                // File locations are compared case-insensitively. Rows with no matching file are
                // only flagged IsDeleted, never removed.
                var shouldDelete = !frontEndResources.Any(o => o.FileLocation.EqualsIgnoreCase((resource.FileLocation)));
                if (shouldDelete)
                {
                    resource.IsDeleted = true;
                }
            }

            UnitOfWork.Save();
        }

        /// <summary>
        /// Physical subdirectories of ~/Themes, or an empty list when that folder does not exist.
        /// </summary>
        private IList<string> GetThemeDirectories()
        {
            var path = HostingEnvironment.MapPath("~/Themes");
            if (!Directory.Exists(path))
            {
                return new string[0];
            }
            
            return Directory.GetDirectories(path);
        }

        private IList<FrontEndResourceData> GetFrontEndResources()
        {
            // System resources come first, then web project files, and LoadDataIntoDb processes
            // them in that order.
            return GetSystemResources().Concat(GetWebProjectFrontEndResources()).ToList();
        }

        private ICollection<FrontEndResourceData> GetSystemResources()
        {
            var resourceData = new List<FrontEndResourceData>();

            // System resource content is read through the provider rather than from disk.
            Func<string, string> getContent = fileName => SystemResourceFileProvider.GetContent(fileName);

            var librariesRootPath = "~/SystemResources/Scripts/Libraries/";
            var libraryFiles = SystemResourceFileProvider.GetFileVirtualPaths(librariesRootPath);
            AddResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, librariesRootPath, libraryFiles,
                file => file.EndsWith(".d.ts"), getContent);

            var typingsRootPath = "~/SystemResources/Scripts/Typings/";
            var typingsFiles = SystemResourceFileProvider.GetFileVirtualPaths(typingsRootPath);
            AddResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, typingsRootPath, typingsFiles,
                file => file.EndsWith(".d.ts"), getContent);

            var themeDirectories = SystemResourceFileProvider.GetThemeVirtualPaths();
            foreach (var theme in themeDirectories)
            {
                // Per theme: any file under Views/Directives becomes Html, .css (not .min.css)
                // under Styles becomes StyleSheet, and .js (not .min.js) under Scripts becomes
                // JavaScript.
                var directivesRootPath = theme + "/Views/Directives";
                var directivesFiles = SystemResourceFileProvider.GetFileVirtualPaths(directivesRootPath);
                AddResources(FrontEndResourceLanguage.Html, resourceData, directivesRootPath, directivesFiles, file => true, getContent);

                var stylesRootPath = theme + "/Styles";
                var cssFiles = SystemResourceFileProvider.GetFileVirtualPaths(stylesRootPath);
                AddResources(FrontEndResourceLanguage.StyleSheet, resourceData, stylesRootPath, cssFiles,
                    file => file.EndsWith(".css") && !file.EndsWith(".min.css"), getContent);

                var scriptsRootPath = theme + "/Scripts";
                var jsFiles = SystemResourceFileProvider.GetFileVirtualPaths(scriptsRootPath);
                AddResources(FrontEndResourceLanguage.JavaScript, resourceData, scriptsRootPath, jsFiles,
                    file => file.EndsWith(".js") && !file.EndsWith(".min.js"), getContent);
                // Reuses the Scripts listing with a .d.ts filter to pick up definition files
                // alongside the scripts.
                AddResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, scriptsRootPath, jsFiles, file => file.EndsWith(".d.ts"), getContent);
            }

            return resourceData;
        }


        private IEnumerable<FrontEndResourceData> GetWebProjectFrontEndResources()
        {
            var resourceData = new List<FrontEndResourceData>();
            // Web project paths are built from the application base directory with backslash
            // separators.
            var webProjectDirectory = AppDomain.CurrentDomain.BaseDirectory;

            var appDirectory = new DirectoryInfo(Path.Combine(webProjectDirectory, "Scripts\\App"));
            AddWebDirectoryResources(FrontEndResourceLanguage.JavaScript, resourceData, appDirectory, file => file.EndsWith(".js") && !file.EndsWith(".min.js"));
            AddWebDirectoryResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, appDirectory, file => file.EndsWith(".d.ts"));

            var librariesDirectory = new DirectoryInfo(Path.Combine(webProjectDirectory, "Scripts\\Libraries"));
            AddWebDirectoryResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, librariesDirectory, file => file.EndsWith(".d.ts"));

            var typingsDirectory = new DirectoryInfo(Path.Combine(webProjectDirectory, "Scripts\\Typings"));
            AddWebDirectoryResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, typingsDirectory, file => file.EndsWith(".d.ts"));

            var themeDirectories = GetThemeDirectories();
            foreach (var theme in themeDirectories)
            {
                LogHelper.For(this).Debug("Looking for FER for theme " + theme);

                // Directives
                var directivesDirectory = new DirectoryInfo(theme + "\\Views\\Directives");
                if (directivesDirectory.Exists)
                {
                    AddWebDirectoryResources(FrontEndResourceLanguage.Html, resourceData, directivesDirectory, file => true);
                }

                // Styles
                var stylesDirectory = new DirectoryInfo(theme + "\\Styles");
                if (stylesDirectory.Exists)
                {
                    // Both .scss and .css are gathered; AddResources turns a .css with a
                    // same-named .scss sibling into a Sass record.
                    AddWebDirectoryResources(FrontEndResourceLanguage.Sass, resourceData, stylesDirectory, file => file.EndsWith(".scss"));
                    AddWebDirectoryResources(FrontEndResourceLanguage.StyleSheet, resourceData, stylesDirectory, file => file.EndsWith(".css") && !file.EndsWith(".min.css"));
                }

                // Scripts
                var scriptsDirectory = new DirectoryInfo(theme + "\\Scripts");
                if (scriptsDirectory.Exists)
                {
                    // The .ts filter excludes .d.ts, which the definition pass below collects
                    // instead.
                    AddWebDirectoryResources(FrontEndResourceLanguage.TypeScript, resourceData, scriptsDirectory, file => file.EndsWith(".ts") && !file.EndsWith(".d.ts"));
                    AddWebDirectoryResources(FrontEndResourceLanguage.JavaScript, resourceData, scriptsDirectory, file => file.EndsWith(".js") && !file.EndsWith(".min.js"));
                    AddWebDirectoryResources(FrontEndResourceLanguage.TypeScriptDefinition, resourceData, scriptsDirectory, file => file.EndsWith(".d.ts"));
                }
            }

            return resourceData;
        }

        /// <summary>
        /// First checks every file under the root, whether or not it passes the filter. The path
        /// from its first \Scripts\ segment is looked up as a system resource; e.g.
        /// ...\Themes\Blue\Scripts\a.ts checks "~/SystemResources/Scripts/a.ts". Any match throws,
        /// aborting the whole load. Matching files are then added with contents read by
        /// File.ReadAllText.
        /// </summary>
        private void AddWebDirectoryResources(FrontEndResourceLanguage language, ICollection<FrontEndResourceData> resources, DirectoryInfo rootDirectory, Func<string, bool> filter)
        {
            if (!rootDirectory.Exists)
            {
                return;
            }

            var rootDirectoryPath = rootDirectory.FullName;
            var files = Directory.EnumerateFiles(rootDirectoryPath, "*.*", SearchOption.AllDirectories).ToList();
            foreach (var file in files)
            {
                if (!file.ContainsIgnoreCase("\\Scripts\\"))
                {
                    continue;
                }

                var convertedFilePath = file.Substring(file.ToLower().IndexOf("\\scripts\\")).Replace("\\", "/");

                if (!SystemResourceFileProvider.FileExists("~/SystemResources" + convertedFilePath))
                {
                    continue;
                }

                throw new InvalidOperationException($"The web project contains a script at '{convertedFilePath}', a script with this same path already exists as a system resource and duplicated scripts are not allowed. Please remove this script.");
            }

            AddResources(language, resources, rootDirectoryPath, files, filter, File.ReadAllText);
        }


        private void AddResources(FrontEndResourceLanguage language, ICollection<FrontEndResourceData> resources, string containingDirectory, IList<string> files, Func<string, bool> filter, Func<string, string> getFileContents)
        {
            // Physical site root, used below to turn physical paths into ~/-rooted virtual paths.
            var websiteRoot = HostingEnvironment.MapPath("~");

            foreach (var file in files.Where(filter))
            {
                var actualFilePath = file;
                var updatedLanguage = language;
                // Prefer a .ts file over a .js file with the same name.
                if (file.EndsWith(".js", StringComparison.OrdinalIgnoreCase))
                {
                    // Example: for "menu.js" a listed "menu.ts" is found case-insensitively; the
                    // record then reads the .ts content and is typed TypeScript.
                    var tsResource = files.FirstOrDefault(o => o.EqualsIgnoreCase(file.ToLower().Replace(".js", ".ts")));
                    if (tsResource != null)
                    {
                        actualFilePath = tsResource;
                        updatedLanguage = FrontEndResourceLanguage.TypeScript;
                    }
                }

                // Prefer a .scss file over a .css file with the same name.
                if (file.EndsWith(".css", StringComparison.OrdinalIgnoreCase))
                {
                    var tsResource = files.FirstOrDefault(o => o.EqualsIgnoreCase(file.ToLower().Replace(".css", ".scss")));
                    if (tsResource != null)
                    {
                        actualFilePath = tsResource;
                        updatedLanguage = FrontEndResourceLanguage.Sass;
                    }
                }

                // Example: "menu.html" gives "menu"; for "jquery.d.ts" this gives "jquery.d",
                // trimmed below.
                var fileName = Path.GetFileNameWithoutExtension(actualFilePath);

                if (actualFilePath.EndsWith(".d.ts", StringComparison.OrdinalIgnoreCase))
                {
                    //We need to strip off another .d bit
                    fileName = Path.GetFileNameWithoutExtension(fileName);
                }

                // Group is the subfolder path between the containing directory and the file, with
                // separators turned to dashes. E.g. root ...\Styles and file
                // ...\Styles\parts\forms\a.scss give "parts-forms"; a file directly in the root
                // gives "".
                var group = file.Substring(containingDirectory.Length).TrimStart('/', '\\');
                group = group.Substring(0, group.Length - Path.GetFileName(group).Length).TrimEnd('/', '\\').Replace("\\", "-");

                var fileLocation = actualFilePath;
                // System resource paths are kept as given. Physical paths keep only the part after
                // the website root, prefixed with "~/" and with forward slashes.
                if (!SystemResourceFileProvider.IsSystemResourcePath(file))
                {
                    fileLocation = "~/" + actualFilePath.Substring(websiteRoot.Length).Replace("\\", "/");
                }

                if (file.Replace("\\", "/").ContainsCaseInsensitive("/Themes/"))
                {
                    // If its a resource in a theme then we need to put theme's name in the group so that we can have the same filename together in a theme after a find/replace.
                    string currentPart;
                    var fileParts = file.Replace("\\", "/").Split('/');
                    var partCount = 0;
                    // Walks the segments to the first "Themes" (case-insensitive) and takes the
                    // next segment as the theme name. E.g. .../Themes/Blue/Styles/parts/a.scss
                    // with group "parts" gives "Blue-parts"; a file directly in Styles gives
                    // "Blue" after TrimEnd.
                    do
                    {
                        currentPart = fileParts[partCount];
                        partCount++;
                    } while (!currentPart.EqualsIgnoreCase("Themes"));

                    currentPart = fileParts[partCount];

                    group = (currentPart + "-" + group).TrimEnd('-');
                }

                var resourceData = new FrontEndResourceData
                {
                    LanguageType = updatedLanguage,
                    Group = group,
                    Name = fileName,
                    Content = getFileContents(actualFilePath),
                    FileLocation = fileLocation
                };
                resources.Add(resourceData);
            }
        }

        private FrontEndResource GetFrontEndResource(IRepository<FrontEndResource> frontEndResourceRepository, FrontEndResourceData resource)
        {
            // Matches on group, name and language string. Versions are expanded so LoadDataIntoDb
            // can read the latest one.
            var existingFrontEndResource = frontEndResourceRepository.GetTable().Expand(o => o.Versions).FirstOrDefault(
                    o => o.Group == resource.Group && o.Name == resource.Name && o.Language == resource.LanguageType.ToString());

            if (existingFrontEndResource == null)
            {
                existingFrontEndResource = CreateFrontEndResource(resource);

                frontEndResourceRepository.Insert(existingFrontEndResource);
                // Saved immediately, one save per newly created resource.
                UnitOfWork.Save();
            }

            return existingFrontEndResource;
        }

        private FrontEndResource CreateFrontEndResource(FrontEndResourceData resourceData)
        {
            // Only Html resources get an alias, built as the group's second dash segment (or the
            // whole group when it has no dash), then "-", then the name. E.g. group "Blue-menus"
            // with name "main" gives "menus-main"; other languages get an empty alias.
            var alias = resourceData.LanguageType == FrontEndResourceLanguage.Html ?
                (resourceData.Group.Contains("-") ? resourceData.Group.Split('-')[1] : resourceData.Group)
                + "-" + resourceData.Name :
                string.Empty;

            var frontEndResource = new FrontEndResource
            {
                Alias = alias,
                Group = resourceData.Group,
                Name = resourceData.Name,
                LastEditedContent = resourceData.Content,
                IsSystemResource = true,
                IsFromFileSystem = true,
                FileLocation = resourceData.FileLocation,
                ResourceType = FrontEndResource.GetResourceTypeForLanguage(resourceData.LanguageType).ToString(),
                Language = resourceData.LanguageType.ToString()
            };

            return frontEndResource;
        }

        /// <summary>
        /// Holds one discovered file's data between the gathering methods and LoadDataIntoDb.
        /// </summary>
        internal class FrontEndResourceData
        {
            public string Group { get; set; }

            public string Name { get; set; }

            public FrontEndResourceLanguage LanguageType { get; set; }

            public string Content { get; set; }

            public string FileLocation { get; set; }
        }
    }
}
