/*
 * Lists the templates an editor can pick for a page or widget content item by merging two sources:
 * view files found under the current theme's Views folder (plus its parent theme's), and stored
 * template pages that match the item's class. File scans produce a map from content item type name
 * to template names. Outside development that map is cached per theme for thirty minutes, and in
 * development it is rebuilt on every call. Results from both sources are joined and sorted by
 * display name before being returned.
 */
namespace Jalnotec.ContentAdmin
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Content.Interfaces;
    using Jalnotec.WebFramework.Content.Providers;
    using Jalnotec.WebFramework.Theming;

    using Jalnotec.Common.Extensions;

    using Microsoft.Extensions.Hosting;

    public class TemplateProvider : ITemplateProvider, IDependency
    {
        protected readonly IContentItemTypeProvider ContentItemTypeProvider;

        protected readonly ICacheManager CacheManager;

        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;

        protected readonly IUnitOfWork UnitOfWork;

        protected readonly IContentItemMapper ContentItemMapper;

        protected readonly IHostEnvironment HostEnvironment;

        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        public TemplateProvider(
            IContentItemTypeProvider contentItemTypeProvider,
            ICacheManager cacheManager,
            IUnitOfWorkFactory unitOfWorkFactory,
            IContentItemMapper contentItemMapper,
            IContentCacheKeyProvider contentCacheKeyProvider,
            IHostEnvironment hostEnvironment,
            ILegacySystemResourceFileProvider legacySystemResourceFileProvider,
            IFileSystemThemeProvider fileSystemThemeProvider)
        {
            this.ContentItemTypeProvider = contentItemTypeProvider;
            this.CacheManager = cacheManager;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            // The unit of work is taken once here and reused for every repository call this
            // provider makes.
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.ContentItemMapper = contentItemMapper;
            this.HostEnvironment = hostEnvironment;
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
        }

        /// <summary>
        /// When no host environment is supplied, the comparison yields null, which is not true, so
        /// caching stays on.
        /// </summary>
        protected virtual bool UseCache => this.HostEnvironment?.IsDevelopment() != true;

        /// <summary>
        /// Gets templates for a page content item.
        /// </summary>
        public IList<TemplateModel> GetTemplatesForPageContentItem(string contentItemClass) =>
            this.GetTemplatesForContentItem(true, contentItemClass);

        /// <summary>
        /// Gets templates for a widget content item.
        /// </summary>
        public IList<TemplateModel> GetTemplatesForWidgetContentItem(string contentItemClass) =>
            this.GetTemplatesForContentItem(false, contentItemClass);

        private IList<TemplateModel> GetTemplatesForContentItem(bool isPage, string contentItemClass)
        {
            // Zones skip both disk and database lookups and always get the single "Standard" view,
            // whether they are a page or a widget.
            if (contentItemClass.EqualsIgnoreCase("zone"))
            {
                return new List<TemplateModel>
                {
                    new TemplateModel
                    {
                        Key = "Standard",
                        Name = "Standard",
                        TemplateType = TemplateType.HtmlView
                    }
                };
            }

            // Pages other than Header and Footer look up the empty-string key, because the page
            // scan files its templates under that key. Header, Footer and widgets look up their
            // own class name, which finds a list only where the scanned map holds that key.
            var templateType = isPage &&
                !contentItemClass.EqualsIgnoreCase("Header") &&
                !contentItemClass.EqualsIgnoreCase("Footer")
                ? string.Empty
                : contentItemClass;
            var dotLiquidTemplates = this.GetDotLiquidTemplates(isPage, templateType);
            var sharedTemplates = this.GetSharedTemplates(contentItemClass, isPage);

            return dotLiquidTemplates.Concat(sharedTemplates)
                .OrderBy(o => o.Name)
                .ToList();
        }

        private IEnumerable<TemplateModel> GetDotLiquidTemplates(
            bool isPage,
            string contentItemClass)
        {
            var availableTemplates = isPage ? this.GetAvailablePageTemplates() : this.GetAvailableWidgetTemplates();

            // A key with no entry, such as a widget type that has no folder, gives an empty list
            // rather than an error.
            if (!availableTemplates.TryGetValue(contentItemClass, out var templates))
            {
                return new List<TemplateModel>();
            }

            return templates.Select(
                    o => new TemplateModel
                    {
                        Key = o,
                        Name = o,
                        TemplateType = TemplateType.HtmlView
                    })
                .ToList();
        }

        private IDictionary<string, IList<string>> GetAvailablePageTemplates()
        {
            var themeId = this.GetThemeId();

            if (this.UseCache)
            {
                // The theme id is part of the key, so each theme's map is cached separately, and
                // pages and widgets use distinct keys.
                var cacheKey =
                    this.ContentCacheKeyProvider.BuildKey(
                        $"ContentItemTemplateProvider_AvailablePageTemplates_{themeId}");
                return this.CacheManager.Get(
                    cacheKey,
                    () => this.GenerateAvailableTemplates(themeId, true),
                    TimeSpan.FromMinutes(30.0));
            }

            return this.GenerateAvailableTemplates(themeId, true);
        }

        private IDictionary<string, IList<string>> GetAvailableWidgetTemplates()
        {
            var themeId = this.GetThemeId();

            if (this.UseCache)
            {
                var cacheKey =
                    this.ContentCacheKeyProvider.BuildKey(
                        $"ContentItemTemplateProvider_AvailableWidgetTemplates_{themeId}");
                return this.CacheManager.Get(
                    cacheKey,
                    () => this.GenerateAvailableTemplates(themeId, false),
                    TimeSpan.FromMinutes(30.0));
            }

            return this.GenerateAvailableTemplates(themeId, false);
        }

        /// <summary>
        /// Reads the theme of the website in the current site context, so results depend on the
        /// request's site.
        /// </summary>
        protected virtual Guid GetThemeId() => SiteContext.Current.WebsiteDto.ThemeId;

        private IDictionary<string, IList<string>> GenerateAvailableTemplates(Guid themeId, bool isPage)
        {
            var theme = this.UnitOfWork.GetRepository<Theme>().Get(themeId);
            var availableTemplates = new Dictionary<string, IList<string>>();

            // Merges only keys that already exist in the current theme's map, so a type found only
            // in the parent theme is dropped. Union uses ordinary case-sensitive string equality
            // and puts the parent's names first; final ordering happens later by name. The local
            // function captures the variable, so it acts on the dictionary assigned from disk
            // below.
            void addAvailableTemplatesFromDifferentTheme(IDictionary<string, IList<string>> newAvailableTemplates)
            {
                newAvailableTemplates.Each(
                    o =>
                        {
                            var exists = availableTemplates.TryGetValue(o.Key, out var existingTemplateNames);

                            if (exists)
                            {
                                availableTemplates[o.Key] = (IList<string>)o.Value.Union(existingTemplateNames).ToList();
                            }
                        });
            }

            // Themes whose type is neither Admin nor Theme contribute no file templates, except in
            // development.
            if ((theme.ThemeType != ThemeType.Admin.ToString() &&
                 theme.ThemeType != ThemeType.Theme.ToString()) &&
                !this.HostEnvironment.IsDevelopment())
            {
                return availableTemplates;
            }

            availableTemplates = this.GenerateAvailableTemplatesFromDisk(isPage, theme.ThemeLocation);
            // Only the direct parent is consulted, not the parent's parent.
            if (theme.ParentId.HasValue)
            {
                var availableTemplatesFromDifferentTheme =
                    this.GenerateAvailableTemplatesFromDisk(isPage, theme.Parent.ThemeLocation);
                addAvailableTemplatesFromDifferentTheme(availableTemplatesFromDifferentTheme);
            }

            return availableTemplates;
        }

        private Dictionary<string, IList<string>> GenerateAvailableTemplatesFromDisk(bool isPage, string themeLocation)
        {
            var availableTemplates = new Dictionary<string, IList<string>>();

            // For example, location "/Themes/A" with a widget scan gives
            // "/Themes/A/Views/Widgets/".
            var baseTemplatePath = themeLocation + "/Views/" + (isPage ? "Pages" : "Widgets") + "/";

            void FindTemplatesForType(string contentItemTypeName, bool onlyDotLiquid)
            {
                var availableTemplateNamesForType = new List<string>();

                // Trimming slashes keeps the page case consistent: with an empty type name,
                // "/Themes/A/Views/Pages/" becomes "/Themes/A/Views/Pages".
                var physicalPath = (baseTemplatePath + contentItemTypeName).TrimEnd(
                    new[]
                    {
                        '/',
                        '\\'
                    });

                IEnumerable<string> templatePaths;
                // The check is made on the base path, so every type in one scan takes the same
                // branch.
                if (this.LegacySystemResourceFileProvider.IsSystemResourcePath(baseTemplatePath))
                {
                    Func<string, bool> filter = null;
                    if (onlyDotLiquid)
                    {
                        filter = path => path.EndsWithIgnoreCase(".liquid");
                    }

                    // Keeps only files whose containing directory, after backslashes are turned
                    // into forward slashes, equals the type folder ignoring case, so files in
                    // nested subfolders are excluded.
                    templatePaths =
                        this.LegacySystemResourceFileProvider.GetFileVirtualPaths(physicalPath, filter)
                            .Where(@in =>
                            {
                                var cp = Path.GetDirectoryName(@in);
                                return cp != null && cp.Replace("\\", "/").EqualsIgnoreCase(physicalPath);
                            });
                }
                else
                {
                    var virtualPath = this.FileSystemThemeProvider.MapPath(physicalPath);
                    var filter = onlyDotLiquid ? "*.liquid" : "*";

                    // A missing folder yields no templates instead of an exception, and
                    // EnumerateFiles lists only the folder's top level.
                    templatePaths = !Directory.Exists(virtualPath) ? Array.Empty<string>() : Directory.EnumerateFiles(virtualPath, filter);
                }

                // process all templates from disk. order doesn't matter because we sort the found templates at the end.
                foreach (var sourceTemplatePath in templatePaths)
                {
                    var templatePath = sourceTemplatePath.Replace("\\", "/");
                    // The name drops the extension, so "Default.liquid" is listed as "Default",
                    // and widget scans accept any extension.
                    var templateName = Path.GetFileNameWithoutExtension(templatePath);

                    // Two files differing only in extension or letter case collapse to the first
                    // name seen.
                    if (!availableTemplateNamesForType.Any(
                        on => on.EqualsIgnoreCase(templateName)))
                    {
                        availableTemplateNamesForType.Add(templateName);
                    }
                }

                // Content item types are keyed by short name, so two types sharing a name in
                // different namespaces would collide. The scan stops with an exception listing
                // their full names.
                if (availableTemplates.ContainsKey(contentItemTypeName))
                {
                    var typeNames = this.ContentItemTypeProvider.GetTypes()
                        .Where(@or => @or.Name == contentItemTypeName)
                        .Select(ux => ux.FullName)
                        .ToArray();
                    throw new Exception(
                        $"There were multiple ContentItem types that all had the same name: {string.Join(", ", typeNames)}");
                }

                availableTemplates.Add(
                    contentItemTypeName,
                    availableTemplateNamesForType.OrderBy(uy => uy).ToList());
            }

            // Pages are scanned once under the empty key and only .liquid files count. Widgets get
            // one entry per content item type, including types with no templates.
            if (isPage)
            {
                FindTemplatesForType(string.Empty, true);
            }
            else
            {
                var contentItemTypes = this.ContentItemTypeProvider.GetTypes();
                foreach (var type in contentItemTypes)
                {
                    FindTemplatesForType(type.Name, false);
                }
            }

            return availableTemplates;
        }

        private IEnumerable<TemplateModel> GetSharedTemplates(string contentItemClass, bool isPage)
        {
            // An instance is created only to test the class against template page types below.
            var instanceOfClass = this.ContentItemTypeProvider.CreateForClassName(contentItemClass, isPage);

            var isTemplatePage = instanceOfClass is TemplatePage;

            // Shared templates are offered only to pages that are not themselves template pages,
            // which keeps a template from offering other templates; widgets always get none.
            if (isPage && !isTemplatePage)
            {
                // Selects top-level, non-deleted items flagged as templates. The first ToList runs
                // the query before mapping, because the mapper and type lookups run in memory.
                var sharedPages = this.UnitOfWork.GetRepository<ContentItem>()
                    .GetTable()
                    .Where(o => o.IsTemplate && o.ParentKey == null && !o.IsDeleted)
                    .ToList()
                    .Select(o => this.ContentItemMapper.Map(o) as TemplatePage)
                    .ToList()
                    .Where(
                        o =>
                            Type.GetType(o.PageType + ",Jalnotec.ContentLibrary") is { } pageType &&
                            pageType.IsInstanceOfType(instanceOfClass))
                    .ToList()
                    .Select(
                        o => new TemplateModel
                        {
                            Key = o.ContentKey.ToString(),
                            Name = o.DisplayName(),
                            TemplateType = TemplateType.ContentItem,
                        });
                return sharedPages;
            }

            return new List<TemplateModel>();
        }
    }
}
