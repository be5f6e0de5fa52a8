/*
 * Serves virtual files for ASP.NET from several sources and decides how long bundle output stays
 * cached. FileExists first rejects ~/api/, .vbhtml and .mobile.cshtml paths. It then accepts
 * RazorToRazor paths, front-end resource paths, files held by the system-resource or extensions
 * providers, and files the base provider knows. GetFile maps the same kinds of path to
 * RazorToRazorVirtualFile, SystemResourceVirtualFile or ExtensionsVirtualFile, and otherwise falls
 * back to the base provider. GetCacheDependency ties each kind of path to a cache key: a random
 * key, a dependency from a provider, the theme key or the application-wide Guid key.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Collections;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Hosting;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Plugins.SystemResources;

    /// <summary>
    /// The dynamic virtual path provider.
    /// </summary>
    public class DynamicVirtualPathProvider : VirtualPathProvider
    {
        /// <summary>
        /// Both providers are resolved once in the constructor and shared by every check here and
        /// by the virtual files that GetFile hands out.
        /// </summary>
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        protected readonly ILegacyExtensionsFileProvider LegacyExtensionsFileProvider;

        /// <summary>
        /// Every ~/bundles/themes dependency watches this cache key, so changing or removing the
        /// entry under it expires those bundles.
        /// </summary>
        public const string ThemeBundleCacheDependencyKey = "ThemeBundleCacheKey";

        /// <summary>
        /// Being static, one value exists per application domain. Its string form serves both as
        /// the cache key and as the value that GetCacheDependency inserts.
        /// </summary>
        private static Guid keepInCacheGuid = Guid.NewGuid();

        public DynamicVirtualPathProvider()
        {
            // DependencyLocator.Current must already resolve both provider types before ASP.NET
            // creates this provider.
            this.LegacySystemResourceFileProvider = DependencyLocator.Current.GetInstance<ILegacySystemResourceFileProvider>();
            this.LegacyExtensionsFileProvider = DependencyLocator.Current.GetInstance<ILegacyExtensionsFileProvider>();
        }

        /// <inheritdoc />
        public override bool FileExists(string virtualPath)
        {
            if (virtualPath.StartsWithIgnoreCase("~/api/") || virtualPath.EndsWithIgnoreCase(".vbhtml") || virtualPath.EndsWithIgnoreCase(".mobile.cshtml"))
            {
                return false;
            }

            // The order sets precedence and cost: cheap string tests run first, and a front-end
            // resource path is reported as present without asking any provider. The base check
            // comes before extensions, so the extensions provider is only asked when the base
            // provider reports no file.
            return this.IsRazorToRazor(virtualPath) || this.IsFrontEndResource(virtualPath) || this.FileExistsInSystemResources(virtualPath) || base.FileExists(virtualPath) || this.FileExistsInExtensions(virtualPath);
        }

        /// <inheritdoc />
        public override VirtualFile GetFile(string virtualPath)
        {
            if (this.IsRazorToRazor(virtualPath))
            {
                return new RazorToRazorVirtualFile(virtualPath);
            }

            // Only the path is tested here, not existence, so a system-resource path goes to
            // SystemResourceVirtualFile even where FileExists would answer false. Paths under
            // ~/frontendresources/ have no branch here and reach base.GetFile.
            if (this.IsSystemResourcePath(virtualPath))
            {
                return new SystemResourceVirtualFile(virtualPath, this.LegacySystemResourceFileProvider);
            }

            if (this.IsExtensionsPath(virtualPath))
            {
                return new ExtensionsVirtualFile(virtualPath, this.LegacyExtensionsFileProvider);
            }

            return base.GetFile(virtualPath);
        }

        /// <inheritdoc />
        public override CacheDependency GetCacheDependency(string virtualPath, IEnumerable virtualPathDependencies, DateTime utcStart)
        {
            // Ensures that the generated Guid is kept as long as the web-application..
            // MVC-5 which utilize dynamic bundling caching will miss the cache if a new Guid is started.
            if (HttpContext.Current.Cache[keepInCacheGuid.ToString()] == null)
            {
                // The Guid entry is inserted whenever it is missing, so the bundle dependencies
                // created below watch a key that has an entry.
                HttpContext.Current.Cache.Insert(keepInCacheGuid.ToString(), keepInCacheGuid.ToString());
            }

            if (this.IsRazorToRazor(virtualPath))
            {
                // Each call uses a fresh random key, so no two RazorToRazor dependencies share a
                // key and none is tied to an entry this class inserts.
                var razorToRazorCacheKey = Guid.NewGuid().ToString();
                return new CacheDependency(null, new[] { razorToRazorCacheKey });
            }

            // The provider checks run before the bundle prefixes, so a path that the
            // system-resource or extensions provider holds gets that provider's dependency even
            // under ~/bundles/.
            if (this.FileExistsInSystemResources(virtualPath))
            {
                return this.LegacySystemResourceFileProvider.GetCacheDependency(virtualPath);
            }

            if (this.FileExistsInExtensions(virtualPath))
            {
                return this.LegacyExtensionsFileProvider.GetCacheDependency(virtualPath);
            }

            // Example: ~/bundles/themes/site expires when the ThemeBundleCacheDependencyKey entry
            // changes. ~/bundles/js/app depends only on the Guid entry, so it does not follow the
            // file changes the base dependency would track.
            if (virtualPath.StartsWithIgnoreCase("~/bundles/themes"))
            {
                return new CacheDependency(null, new[] { ThemeBundleCacheDependencyKey });
            }

            if (virtualPath.StartsWithIgnoreCase("~/bundles/previewedThemes"))
            {
                return new CacheDependency(null, new[] { keepInCacheGuid.ToString() });
            }

            if (virtualPath.StartsWithIgnoreCase("~/bundles/fileThemes"))
            {
                return new CacheDependency(null, new[] { keepInCacheGuid.ToString() });
            }

            // completely override caching for javascript
            if (virtualPath.StartsWithIgnoreCase("~/bundles/js"))
            {
                return new CacheDependency(null, new[] { keepInCacheGuid.ToString() });
            }

            // completely override caching for stylesheets
            if (virtualPath.StartsWithIgnoreCase("~/bundles/css"))
            {
                return new CacheDependency(null, new[] { keepInCacheGuid.ToString() });
            }

            // Any other path keeps the base provider's dependency, built from
            // virtualPathDependencies and utcStart.
            return base.GetCacheDependency(virtualPath, virtualPathDependencies, utcStart);
        }

        private bool IsRazorToRazor(string virtualPath)
        {
            // The text is matched anywhere in the path, not only as a prefix.
            return virtualPath.ContainsCaseInsensitive("RazorToRazor");
        }

        private bool FileExistsInSystemResources(string virtualPath)
        {
            // Existence is only asked for once the provider accepts the path as one of its own.
            return this.LegacySystemResourceFileProvider.IsSystemResourcePath(virtualPath) && this.LegacySystemResourceFileProvider.FileExists(virtualPath);
        }

        private bool IsFrontEndResource(string virtualPath)
        {
            return virtualPath.StartsWithIgnoreCase("~/frontendresources/");
        }

        private bool IsSystemResourcePath(string virtualPath)
        {
            return this.LegacySystemResourceFileProvider.IsSystemResourcePath(virtualPath);
        }

        private bool FileExistsInExtensions(string virtualPath)
        {
            // Runs the same two-step test as FileExistsInSystemResources, against the extensions
            // provider.
            return this.LegacyExtensionsFileProvider.IsExtensionsPath(virtualPath) && this.LegacyExtensionsFileProvider.FileExists(virtualPath);
        }

        private bool IsExtensionsPath(string virtualPath)
        {
            return this.LegacyExtensionsFileProvider.IsExtensionsPath(virtualPath);
        }
    }
}
