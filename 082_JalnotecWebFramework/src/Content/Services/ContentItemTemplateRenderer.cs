/*
 * Turns content into HTML by locating a template file in a file-system theme and rendering it with
 * the content as model. The theme comes from the website's ThemeId, swapped for the "Responsive"
 * theme in one mobile-app case. Most lookups fall back to "Responsive" when the current theme
 * lacks a template. Template text is read through the hosting virtual path provider and cached
 * under a content cache key, except in development. A page render produces the page body first,
 * passes it through a caller-supplied transform, and then wraps it in the theme's default layout
 * with rendered header and footer pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Content;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Public.Core.Extensions;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Content.Services.Interfaces;
using Jalnotec.WebFramework.Templating;
using Jalnotec.WebFramework.Templating.DotLiquidTags;
using Jalnotec.WebFramework.Theming;
using Microsoft.Extensions.Hosting;
using Jalnotec.Core.Plugins.Experiments;

namespace Jalnotec.WebFramework.Content.Services
{
    public class ContentItemTemplateRenderer : IContentItemTemplateRenderer, IDependency
    {
        protected readonly ITemplateRenderer TemplateRenderer;
        protected readonly ICacheManager CacheManager;
        protected readonly ICookieManager CookieManager;
        protected readonly IHostEnvironment HostEnvironment;
        protected readonly IContentModeProvider ContentModeProvider;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IContentHelper ContentHelper;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;
        protected readonly IExperimentManager ExperimentManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        /// <summary>
        /// {0} is filled with "page" or "widget" by Render.
        /// </summary>
        protected readonly string MissingTemplateResult = "<div class='cms-missingTemplate'><h3>Missing Template</h3>There was no template for this {0} found in the current theme. It will not be rendered until the theme has been updated.</div>";

        public ContentItemTemplateRenderer(
            ITemplateRenderer templateRenderer, 
            ICacheManager cacheManager, 
            ICookieManager cookieManager, 
            IHostEnvironment hostEnvironment, 
            IContentModeProvider contentModeProvider, 
            IPerRequestCacheManager perRequestCacheManager, 
            IContentHelper contentHelper, 
            IFileSystemThemeProvider fileSystemThemeProvider,
            IExperimentManager experimentManager,
            IContentCacheKeyProvider contentCacheKeyProvider)
        {
            this.TemplateRenderer = templateRenderer;
            this.CacheManager = cacheManager;
            this.CookieManager = cookieManager;
            this.HostEnvironment = hostEnvironment;
            this.ContentModeProvider = contentModeProvider;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.ContentHelper = contentHelper;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
            this.ExperimentManager = experimentManager;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
        }

        /// <summary>
        /// The drop is exposed to the template as "Model". The current theme's navigation template
        /// is tried first, then the Responsive theme's, and an empty string is returned when
        /// neither has one.
        /// </summary>
        public string RenderNavigationMenu(NavigationMenuItemDrop navigationMenuItemDrop)
        {
            var model = new Dictionary<string, object>
            {
                {"Model", navigationMenuItemDrop}
            };

            string FindResponsiveTemplate()
            {
                var GetResponsiveTheme = this.GetResponsiveTheme();
                string responsivePath;
                return GetResponsiveTheme.TryGetNavigationTemplate(navigationMenuItemDrop.NavigationMenuType, navigationMenuItemDrop.ViewName, out responsivePath) ? TemplateRenderer.Render(ReadVirtualFile(responsivePath), model, null) : string.Empty;
            }

            var themeId = GetThemeId();
            var fileSystemTheme = this.FileSystemThemeProvider.Get(themeId);
            if (fileSystemTheme != null)
            {
                string path;
                return fileSystemTheme.TryGetNavigationTemplate(navigationMenuItemDrop.NavigationMenuType, navigationMenuItemDrop.ViewName, out path) ? TemplateRenderer.Render(ReadVirtualFile(path), model, null) : FindResponsiveTemplate();
            }

            return FindResponsiveTemplate();
        }

        /// <summary>
        /// Unlike the other renderers, this has no Responsive fallback and passes an empty model.
        /// It returns an empty string when the theme is missing or lacks a template for the
        /// section.
        /// </summary>
        public string RenderLayoutSection(LayoutSection layoutSection)
        {
            var model = new Dictionary<string, object>();
            var themeId = GetThemeId();
            var fileSystemTheme = this.FileSystemThemeProvider.Get(themeId);
            if (fileSystemTheme != null)
            {
                string path;
                return !fileSystemTheme.TryGetLayoutSectionTemplate(layoutSection, out path) ? string.Empty : TemplateRenderer.Render(ReadVirtualFile(path), model, null);
            }

            return string.Empty;
        }

        /// <summary>
        /// The transform runs on the rendered page body before the layout is applied, so it never
        /// sees header, footer or layout markup.
        /// </summary>
        public string RenderTemplate(AbstractPage page, Func<string, string> additionalRendering)
        {
            var content = Render(page);

            content = additionalRendering.Invoke(content);

            // Class checks ignore case, so a class "footer" also suppresses the header and footer.
            // Mobile content always renders without them.
            var showHeaderAndFooter = !page.Class.EqualsIgnoreCase("Header") && !page.Class.EqualsIgnoreCase("Footer") && !page.Class.EqualsIgnoreCase("MaintenancePage") && !(page is IMobileContent);

            return RenderTemplateForBody(content, showHeaderAndFooter);
        }

        public string RenderTemplateForBody(string body)
        {
            return RenderTemplateForBody(body, true);
        }

        /// <summary>
        /// Ajax requests get the bare body with no layout, header or footer.
        /// </summary>
        public string RenderTemplateForBody(string body, bool showHeaderAndFooter)
        {
            if (HttpContextProvider.Current.HttpContext.Request.IsAjaxRequest())
            {
                return body;
            }

            var model = new Dictionary<string, object>();

            string FindResponsiveTemplate()
            {
                var GetResponsiveTheme = this.GetResponsiveTheme();

                string defaultPath;
                return GetResponsiveTheme.TryGetDefaultLayoutTemplate(out defaultPath) ? TemplateRenderer.Render(ReadVirtualFile(defaultPath), model, null) : string.Empty;
            }

            model.Add("Body", body);
            // IsHeader, IsFooter and IsMobileApp all carry the inverse of showHeaderAndFooter, so
            // with showHeaderAndFooter false all three are true.
            model.Add("IsHeader", !showHeaderAndFooter);
            model.Add("IsFooter", !showHeaderAndFooter);
            model.Add("IsMobileApp", !showHeaderAndFooter);
            model.Add("ShowHeaderAndFooter", showHeaderAndFooter);

            if (showHeaderAndFooter)
            {
                var header = ContentHelper.GetPage("Header", true).Page;
                if (header != null)
                {
                    // The header object's ContentKey is changed for the duration of the render.
                    // The lock keeps other renders that use the same object from running while the
                    // key is swapped.
                    lock (header)
                    {
                        var contentKey = header.ContentKey;
                        // The experiment manager may return a different content key to render in
                        // place of the header's own. Its flags are (true, false) here and (false,
                        // true) for the footer.
                        var experimentContentKey = ExperimentManager.HandleExperimentParticipation(contentKey, true, false);
                        header.ContentKey = experimentContentKey;

                        try
                        {
                            model.Add("Header", Render(header));
                        }
                        finally
                        {
                            // Restores the original key even when rendering throws, so later
                            // renders see the header's real ContentKey.
                            header.ContentKey = contentKey;
                        }
                    }
                }

                var footer = ContentHelper.GetPage("Footer", true).Page;
                if (footer != null)
                {
                    lock (footer)
                    {
                        var contentKey = footer.ContentKey;

                        var experimentContentKey = ExperimentManager.HandleExperimentParticipation(contentKey, false, true);
                        footer.ContentKey = experimentContentKey;

                        try
                        {
                            model.Add("Footer", Render(footer));
                        }
                        finally
                        {
                            footer.ContentKey = contentKey;
                        }
                    }
                }
            }

            // Layout choice runs from the current theme's default layout, to the Responsive
            // theme's default layout, to an empty string.
            var themeId = GetThemeId();
            var fileSystemTheme = this.FileSystemThemeProvider.Get(themeId);
            if (fileSystemTheme != null)
            {
                string path;
                return !fileSystemTheme.TryGetDefaultLayoutTemplate(out path) ? FindResponsiveTemplate() : TemplateRenderer.Render(ReadVirtualFile(path), model, null);
            }

            return FindResponsiveTemplate();
        }

        public string RenderTemplate(AbstractWidget widget)
        {
            return Render(widget);
        }

        /// <summary>
        /// The model is added to the per-request cache under "ContentItemModel_" plus its Id before
        /// any theme lookup or rendering happens.
        /// </summary>
        protected string Render(ContentItemModel contentItemModel)
        {
            PerRequestCacheManager.Add("ContentItemModel_" + contentItemModel.Id, contentItemModel);

            var themeId = GetThemeId();
            var fileSystemTheme = this.FileSystemThemeProvider.Get(themeId);
            // A page whose current theme has no page templates switches the whole lookup to the
            // Responsive theme. Widgets keep the current theme.
            if (contentItemModel.IsPage && fileSystemTheme != null && fileSystemTheme.PageTemplates.Count == 0)
            {
                fileSystemTheme = this.FileSystemThemeProvider.GetByName("Responsive");
            }

            if (fileSystemTheme != null)
            {
                string path;
                // Lookup order: the named TemplateView in the current theme when the view has no
                // theme prefix, or in the named theme when it does. After that comes the class
                // default template of the current theme.
                if (!contentItemModel.UseDefaultTemplate)
                {
                    var nameAndTheme = GetNameAndTheme(contentItemModel.TemplateView);
                    var (viewName, themeName) = nameAndTheme;
                    // For example, TemplateView "Wide" searches the current theme for "Wide".
                    // "Responsive/Wide" skips this branch and searches the Responsive theme
                    // instead.
                    if (themeName.IsBlank() && TryGetTemplate(fileSystemTheme, contentItemModel, viewName, out path))
                    {
                        return TemplateRenderer.Render(ReadVirtualFile(path), contentItemModel, null);
                    }

                    // If the named theme is not found or lacks the view, control falls to the
                    // current theme's default template, not the named theme's.
                    if (!themeName.IsBlank())
                    {
                        var selectedTheme = FileSystemThemeProvider.GetByName(themeName);
                        if (selectedTheme != null && TryGetTemplate(selectedTheme, contentItemModel, viewName, out path))
                        {
                            return TemplateRenderer.Render(ReadVirtualFile(path), contentItemModel, null);
                        }
                    }
                }

                if (TryGetDefaultTemplate(fileSystemTheme, contentItemModel, out path))
                {
                    return TemplateRenderer.Render(ReadVirtualFile(path), contentItemModel, null);
                }
            }

            // Viewing hides missing templates as empty output; other modes show a visible
            // placeholder.
            return ContentModeProvider.CurrentContentMode == ContentMode.Viewing ? string.Empty : string.Format(MissingTemplateResult, contentItemModel.IsPage ? "page" : "widget");
        }

        /// <summary>
        /// Generic pages look up defaults under the class "Page", while header and footer pages and
        /// widgets use their own class.
        /// </summary>
        private bool TryGetDefaultTemplate(FileSystemTheme theme, ContentItemModel contentItemModel, out string path)
        {
            var itemClass = UsePageLogicForGenericTemplates(contentItemModel) ? "Page" : contentItemModel.Class;
            if (contentItemModel.IsPage)
            {
                return theme.TryGetDefaultPageTemplate(itemClass, out path);
            }

            return theme.TryGetDefaultWidgetTemplate(itemClass, out path);
        }

        private bool TryGetTemplate(FileSystemTheme theme, ContentItemModel contentItemModel, string name, out string path)
        {
            var itemClass = UsePageLogicForGenericTemplates(contentItemModel) ? "Page" : contentItemModel.Class;
            if (contentItemModel.IsPage)
            {
                return theme.TryGetPageTemplate(itemClass, name, out path);
            }

            return theme.TryGetWidgetTemplate(itemClass, name, out path);
        }

        /// <summary>
        /// In development the file is read from disk on every call with no caching, so edits show
        /// at once. Both paths return null for a missing file.
        /// </summary>
        protected virtual string ReadVirtualFile(string path)
        {
            if (HostEnvironment.IsDevelopment())
            {
                return LoadFile();
            }

            // A missing file is cached as a sentinel string so repeated misses skip the disk
            // check; the sentinel becomes null again on return. The key is the content's, so a theme
            // loaded again (a theme source's pull resets the content keys) is read anew.
            var virtualFile = CacheManager.GetOrAdd(ContentCacheKeyProvider.BuildKey("VirtualFile_" + path), LoadFileWithCaching);

            return virtualFile != "FILE_RESULT_WAS_NULL" ? virtualFile : null;

            string LoadFile()
            {
                // The existence check and the null check on the file each turn a missing template
                // into null rather than an exception.
                if (!HostingEnvironment.VirtualPathProvider.FileExists(path))
                {
                    return null;
                }

                var file = HostingEnvironment.VirtualPathProvider.GetFile(path);
                if (file == null)
                {
                    return null;
                }

                using (var reader = new StreamReader(file.Open()))
                {
                    return reader.ReadToEnd();
                }
            }

            string LoadFileWithCaching()
            {
                return LoadFile() ?? "FILE_RESULT_WAS_NULL";
            }
        }

        /// <summary>
        /// The site theme is replaced by Responsive only when the cms_IsMobileApp cookie equals
        /// "true" (ignoring case) and the referrer path starts with /contentadmin. A missing
        /// referrer makes the comparison null, which is not true, so the site theme stays.
        /// </summary>
        protected virtual Guid GetThemeId()
        {
            var themeId = SiteContext.Current.WebsiteDto.ThemeId;

            var isMobileApp = CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true");
            if (isMobileApp)
            {
                var referrer = HttpContextProvider.Current.HttpContext.GetUrlReferrer();
                if (referrer?.AbsolutePath.StartsWithIgnoreCase("/contentadmin") == true)
                {
                    themeId = FileSystemThemeProvider.GetByName("Responsive").ThemeId;
                }
            }

            return themeId;
        }

        /// <summary>
        /// For example, a page of class "HomePage" resolves templates as "Page". A page of class
        /// "MainFooter" or "Header" keeps its own class, and a widget always keeps its own class.
        /// </summary>
        private bool UsePageLogicForGenericTemplates(ContentItemModel contentItemModel)
        {
            return contentItemModel.IsPage && !contentItemModel.Class.EqualsIgnoreCase("Header") && !contentItemModel.Class.EndsWithIgnoreCase("Footer");
        }

        /// <summary>
        /// Splits on "/" into theme then view. "Responsive/Wide" gives view "Wide" and theme
        /// "Responsive". "/Wide" gives an empty theme, which the caller treats as no prefix.
        /// Segments after the second are dropped.
        /// </summary>
        private static KeyValuePair<string, string> GetNameAndTheme(string templateView)
        {
            var view = templateView;
            var theme = string.Empty;
            if (view.Contains("/"))
            {
                var split = view.Split('/');
                view = split[1];
                theme = split[0];
            }
            return new KeyValuePair<string, string>(view, theme);
        }

        /// <summary>
        /// Leading tildes are trimmed and one is put back, so "/Themes/a.html" and
        /// "~~/Themes/a.html" both become "~/Themes/a.html" before the cached read.
        /// </summary>
        protected virtual string LoadFromDisk(string fileLocation)
        {
            fileLocation = "~" + fileLocation.TrimStart('~');
            return ReadVirtualFile(fileLocation);
        }

        /// <summary>
        /// Looked up by name on each call. Callers dereference the result without a null check.
        /// </summary>
        private FileSystemTheme GetResponsiveTheme()
        {
            return this.FileSystemThemeProvider.GetByName("Responsive");
        }
    }
}
