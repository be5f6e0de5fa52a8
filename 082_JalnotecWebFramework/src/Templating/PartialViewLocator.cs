/*
 * Finds the source text of a partial view by alias for the current site's theme. Outside
 * development it first checks the cache under two keys. It then tries the current theme's partial
 * view map and falls back to the theme named "Responsive". The file is read through the ASP.NET
 * VirtualPathProvider, and outside development the text is cached under the file-system key. If
 * neither theme has the alias, an ArgumentException is thrown.
 */
using System;
using System.IO;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.WebFramework.Theming;
using Jalnotec.WebFramework.Content;
using System.Web.Hosting;
using Microsoft.Extensions.Hosting;

namespace Jalnotec.WebFramework.Templating
{
    public class PartialViewLocator : IPartialViewLocator
    {
        #region Dependencies

        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICacheManager CacheManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly IHostEnvironment HostEnvironment;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        #endregion


        public PartialViewLocator(IUnitOfWorkFactory unitOfWorkFactory, ICacheManager cacheManager, IContentCacheKeyProvider contentCacheKeyProvider, IHostEnvironment hostEnvironment, IFileSystemThemeProvider fileSystemThemeProvider)
        {
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CacheManager = cacheManager;
            this.ContentCacheKeyProvider = contentCacheKeyProvider;
            this.HostEnvironment = hostEnvironment;
            this.FileSystemThemeProvider = fileSystemThemeProvider;
        }

        public string GetPartialView(string alias)
        {
            // Including the theme id keeps the same alias cached separately for each theme.
            var fileSystemCacheKey = $"PartialView_{SiteContext.Current.WebsiteDto.ThemeId}_{alias}";
            var newContentCacheKey = this.ContentCacheKeyProvider.BuildKey(fileSystemCacheKey);
            // In development the cache is neither read nor written, so edits to partial view files
            // show up on the next request.
            if (!this.HostEnvironment.IsDevelopment())
            {
                var content = this.CacheManager.Get<string>(fileSystemCacheKey);
                if (content != null)
                {
                    return content;
                }

                // Entries under this provider-built key are only read here; this class writes only
                // under fileSystemCacheKey.
                var newContent = this.CacheManager.Get<string>(newContentCacheKey);
                if (newContent != null)
                {
                    return newContent;
                }
            }

            // A missing file-system theme for the site's theme id falls through to the Responsive
            // theme.
            var fileSystemTheme = this.FileSystemThemeProvider.Get(SiteContext.Current.WebsiteDto.ThemeId);
            if (fileSystemTheme != null && this.GetPartialView(fileSystemTheme, alias, fileSystemCacheKey, out var partialView))
            {
                return partialView;
            }

            var responsiveFileSystemTheme = this.FileSystemThemeProvider.GetByName("Responsive");
            if (this.GetPartialView(responsiveFileSystemTheme, alias, fileSystemCacheKey, out var partialViewResult))
            {
                return partialViewResult;
            }

            // Reached only when the alias exists in neither the current theme nor Responsive.
            throw new ArgumentException("There was no FrontEndResource found for the Alias " + alias);
        }

        private bool GetPartialView(FileSystemTheme fileSystemTheme, string alias, string fileSystemCacheKey, out string partialViewResult)
        {
            partialViewResult = null;

            // The bool result is ignored; a null path is what signals that the alias is absent
            // from this theme.
            fileSystemTheme.PartialViews.TryGetValue(alias, out var relativePath);
            if (relativePath == null)
            {
                return false;
            }

            // The relative path is resolved through System.Web's VirtualPathProvider, and the
            // whole file is read into memory.
            using (var stream = new StreamReader(HostingEnvironment.VirtualPathProvider.GetFile(relativePath).Open()))
            {
                partialViewResult = stream.ReadToEnd();

                if (!this.HostEnvironment.IsDevelopment())
                {
                    // The key belongs to the current theme, so content found in the Responsive
                    // fallback is cached as that theme's partial view.
                    this.CacheManager.Add(fileSystemCacheKey, partialViewResult);
                }

                return true;
            }
        }
    }
}
