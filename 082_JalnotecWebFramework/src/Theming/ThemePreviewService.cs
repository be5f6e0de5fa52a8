/*
 * Keeps a theme preview alive for one visitor through cookies. Set compiles the chosen version's
 * previewed resources with TypeScript and then SCSS under one preview id, caches failing compiler
 * messages for an hour, and writes hour-long cookies. GetCurrentThemePreview reads those cookies
 * back once per request into a ThemePreview. GetCurrentThemeOrPreviewedThemeId lets that preview
 * override the site or mobile theme. Disable removes only the enabled cookie, which is enough for
 * the reader to treat the preview as off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Optimization;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Extensions;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemePreviewService : IThemePreviewService
    {
        /// <summary>
        /// The enabled cookie gates the reading of every other preview cookie.
        /// </summary>
        private const string PreviewEnabled = "ThemePreview_Enabled";

        private const string PreviewThemeVersionId = "ThemePreview_ThemeVersionId";

        private const string PreviewThemePreviewId = "ThemePreview_PreviewId";

        private const string PreviewResourceIds = "ThemePreview_ResourceIds";

        private const string PreviewBundleName = "ThemePreview_BundleName";

        private const string PreviewBundleEnableOptimization = "ThemePreview_BundleEnableOptimization";

        private const string PreviewShowCompilerOutput = "ThemePreview_ShowCompilerOutput";

        /// <summary>
        /// Fixed width of 19 characters; RemoveOldPreviewBundles relies on this width to cut the
        /// timestamp out of a bundle path.
        /// </summary>
        private const string BundleTimeFormat = "yyyy-MM-dd_HH-mm-ss";

        /// <summary>
        /// Filled with the preview id, so messages from different previews never share a key.
        /// </summary>
        private const string PreviewScriptCompilerOutputKey = "ThemePreview_ScriptCompilerOutput_{0}";

        private const string PreviewStyleCompilerOutputKey = "ThemePreview_StyleCompilerOutput_{0}";

        protected readonly ICookieManager CookieManager;

        protected readonly IPerRequestCacheManager PerRequestCacheManager;

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;

        protected readonly ITypeScriptCompilationService TypeScriptCompilationService;

        protected readonly IScssCompilationService ScssCompilationService;

        protected readonly ICacheManager CacheManager;

        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        public ThemePreviewService(ICookieManager cookieManager, IPerRequestCacheManager perRequestCacheManager, IUnitOfWorkFactory unitOfWorkFactory, ITypeScriptCompilationService typeScriptCompilationService, IScssCompilationService scssCompilationService, ICacheManager cacheManager, IFileSystemThemeProvider fileSystemThemeProvider)
        {
            this.CookieManager = cookieManager;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.TypeScriptCompilationService = typeScriptCompilationService;
            this.ScssCompilationService = scssCompilationService;
            this.CacheManager = cacheManager;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
        }

        public void Set(Guid themeVersionId, IList<Guid> previewedResources, bool bundleResources)
        {
            // Stale preview bundles are pruned each time a new preview starts.
            this.RemoveOldPreviewBundles();

            ThemeVersion entity = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<ThemeVersion>().GetTable().Expand<ThemeVersion, ICollection<ThemeVersionResource>>(o => o.ThemeVersionResources).FirstOrDefault(o => o.Id == themeVersionId);

            // The TypeScript pass produces the preview id and the SCSS pass reuses it, so both
            // sets of output belong to the same preview.
            Guid previewId = this.TypeScriptCompilationService.CompileThemePreviewResources(entity, previewedResources, out var typeScriptOutput);
            this.ScssCompilationService.CompileThemePreviewResources(entity, previewedResources, out var scssOutput, previewId);

            // Only failing compiles are cached, as stderr followed by stdout, trimmed, for one
            // hour, matching the cookie lifetime.
            if (typeScriptOutput.ExitCode != 0)
            {
                string message = $"{typeScriptOutput.StandardError}{Environment.NewLine}{typeScriptOutput.StandardOutput}";
                this.CacheManager.Add(string.Format(PreviewScriptCompilerOutputKey, previewId), message.Trim(), TimeSpan.FromHours(1));
            }

            if (scssOutput.ExitCode != 0)
            {
                string message = $"{scssOutput.StandardError}{Environment.NewLine}{scssOutput.StandardOutput}";
                this.CacheManager.Add(string.Format(PreviewStyleCompilerOutputKey, previewId), message.Trim(), TimeSpan.FromHours(1));
            }

            // Every cookie shares one expiry an hour ahead, so the preview state lapses as a
            // whole.
            DateTimeOffset expirationDate = DateTimeProvider.Current.Now.AddHours(1);
            this.CookieManager.Add(PreviewEnabled, "true", expirationDate);
            this.CookieManager.Add(PreviewThemeVersionId, themeVersionId.ToString(), expirationDate);
            this.CookieManager.Add(PreviewThemePreviewId, previewId.ToString(), expirationDate);
            this.CookieManager.Add(PreviewResourceIds, string.Join(",", previewedResources.Select(o => o.ToString())), expirationDate);
            // Stamped in UTC with BundleTimeFormat, the same format RemoveOldPreviewBundles parses
            // from paths under the previewed-themes prefix.
            this.CookieManager.Add(PreviewBundleName, DateTimeProvider.Current.Now.ToUniversalTime().ToString(BundleTimeFormat), expirationDate);
            this.CookieManager.Add(PreviewBundleEnableOptimization, bundleResources.ToString(), expirationDate);
            this.CookieManager.Add(PreviewShowCompilerOutput, "true", expirationDate);
        }

        /// <summary>
        /// Iterates over a copy of the bundle table so bundles can be removed during the loop.
        /// Under the previewed-themes prefix (matched case-insensitively), the first 19 characters
        /// after the prefix are read as a UTC time. A bundle stamped 10:00 is removed once the
        /// clock passes 12:00, which is twice the cookie lifetime.
        /// </summary>
        private void RemoveOldPreviewBundles()
        {
            foreach (Bundle bundle in BundleTable.Bundles.ToArray())
            {
                if (bundle.Path.StartsWithIgnoreCase("~/bundles/previewedThemes/"))
                {
                    DateTimeOffset bundleTime = DateTimeOffset.ParseExact(bundle.Path.Substring("~/bundles/previewedThemes/".Length).Substring(0, ThemePreviewService.BundleTimeFormat.Length), ThemePreviewService.BundleTimeFormat, null, DateTimeStyles.AssumeUniversal);
                    if (bundleTime < DateTimeProvider.Current.Now.AddHours(-2.0))
                    {
                        BundleTable.Bundles.Remove(bundle);
                    }
                }
            }
        }

        /// <summary>
        /// The remaining cookies stay until they expire, but GetCurrentThemePreview ignores them
        /// without the enabled flag. ThemeController calls this without an id, so in that case the
        /// cached messages simply expire after their hour.
        /// </summary>
        public void Disable(Guid? previewId = default)
        {
            this.CookieManager.Remove(PreviewEnabled);

            if (previewId.HasValue)
            {
                this.CacheManager.Remove(string.Format(PreviewScriptCompilerOutputKey, previewId));
                this.CacheManager.Remove(string.Format(PreviewStyleCompilerOutputKey, previewId));
            }
        }

        /// <summary>
        /// Precedence runs from the site's theme, to the "Responsive" theme when the
        /// cms_IsMobileApp cookie reads true, to the previewed version's theme when a preview is
        /// active. themePreview is null when no preview is active.
        /// </summary>
        public Guid GetCurrentThemeOrPreviewedThemeId(out ThemePreview themePreview)
        {
            Guid currentTheme = SiteContext.Current.WebsiteDto.ThemeId;

            if (this.CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase(true.ToString()))
            {
                currentTheme = this.FileSystemThemeProvider.GetByName("Responsive").ThemeId;
            }

            themePreview = this.GetCurrentThemePreview();
            if (themePreview != null)
            {
                currentTheme = themePreview.ThemeVersion.ThemeId;
            }

            return currentTheme;
        }

        public ThemePreview GetCurrentThemePreview()
        {
            // Cached per request under one key, so cookies and the database are read at most once
            // per request when the cache keeps the result.
            return this.PerRequestCacheManager.Get<ThemePreview>("CurrentThemePreview", () =>
            {
                // Set writes "true" while bool.ToString gives "True", so the comparison must
                // ignore case.
                if (this.CookieManager.Get(PreviewEnabled).EqualsIgnoreCase(true.ToString()))
                {
                    Guid themeVersionId = Guid.Parse(this.CookieManager.Get(PreviewThemeVersionId));
                    Guid previewId = Guid.Parse(this.CookieManager.Get(PreviewThemePreviewId));
                    ThemeVersion themeVersion = this.UnitOfWorkFactory.GetUnitOfWork().GetRepository<ThemeVersion>()
                        .GetTable().Expand<ThemeVersion, IEnumerable<FrontEndResource>>(o => o.ThemeVersionResources.Select(p => p.FrontEndResource)).Expand(o => o.Theme.ThemeSource).FirstOrDefault(o => o.Id == themeVersionId);

                    // The previewed version is gone, so the preview is switched off, its cached
                    // messages are cleared, and the site theme applies again.
                    if (themeVersion == null)
                    {
                        this.Disable(previewId);

                        return null;
                    }

                    // A missing resource-id cookie becomes an empty list. EnableOptimizations is
                    // true only when the cookie reads "True" in any case, as written by
                    // bool.ToString in Set.
                    return new ThemePreview
                    {
                        ThemeVersion = themeVersion,
                        PreviewId = previewId,
                        BundleName = this.CookieManager.Get(PreviewBundleName),
                        PreviewedResources = (this.CookieManager.Get(PreviewResourceIds) ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(Guid.Parse).ToList(),
                        EnableOptimizations = this.CookieManager.Get(PreviewBundleEnableOptimization).EqualsIgnoreCase(true.ToString()),
                        ScriptCompilerOutput = this.CacheManager.Get<string>(string.Format(PreviewScriptCompilerOutputKey, previewId)),
                        StyleCompilerOutput = this.CacheManager.Get<string>(string.Format(PreviewStyleCompilerOutputKey, previewId))
                    };
                }

                return null;
            });
        }
    }
}
