/*
 * A base class that serves files either from resources embedded in an assembly or from a directory
 * on disk; LoadEmbeddedResources chooses the source. Subclasses supply the assembly, the
 * resource-name lookup, the base directory, the directory name and the mapping from virtual to
 * relative paths. The lookup and the base directory are loaded on first use and then reused. Files
 * that cannot be found open as empty streams instead of failing.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Web;
    using System.Web.Caching;

    using Jalnotec.Common.Logging;

    public abstract class LegacyEmbeddedFileProvider
    {
        /// <summary>
        /// A static value shared by every provider in the process. Its string form is the key of a
        /// sentinel cache entry that embedded-mode dependencies watch.
        /// </summary>
        private static Guid keepInCacheGuid = Guid.NewGuid();

        private Dictionary<string, string> embeddedResourceNameLookup;
        private string baseDirectory;

        protected abstract Dictionary<string, string> LoadEmbeddedResourceNameLookup();

        protected abstract string LoadBaseDirectory();

        protected abstract string DirectoryName { get; }

        protected abstract Assembly GetAssembly();

        protected abstract string ConvertToRelativeFilePath(string virtualPath);

        protected Dictionary<string, string> EmbeddedResourceNameLookup => this.embeddedResourceNameLookup ?? (this.embeddedResourceNameLookup = this.LoadEmbeddedResourceNameLookup());

        protected string BaseDirectory => this.baseDirectory ?? (this.baseDirectory = this.LoadBaseDirectory());

        protected bool LoadEmbeddedResources { get; set; } = true;

        [System.Diagnostics.Conditional("DEBUG")]
        private void SetLoadEmbeddedResources()
        {
            this.LoadEmbeddedResources = false;
        }

        public CacheDependency GetCacheDependency(string virtualPath)
        {
            // In embedded mode, dependants are invalidated only when the sentinel entry leaves the
            // cache, not when files change. In disk mode they follow the file at the mapped path.
            if (this.LoadEmbeddedResources)
            {
                // Inserts the sentinel when it is missing, so the dependency refers to an entry
                // that exists in the cache.
                if (HttpContext.Current.Cache[keepInCacheGuid.ToString()] == null)
                {
                    HttpContext.Current.Cache.Insert(keepInCacheGuid.ToString(), keepInCacheGuid.ToString());
                }

                return new CacheDependency(null, new[] { keepInCacheGuid.ToString() });
            }

            return new CacheDependency(this.ConvertToFilePath(virtualPath));
        }

        public bool FileExists(string virtualPath)
        {
            if (this.LoadEmbeddedResources)
            {
                return this.ConvertVirtualPathToEmbeddedName(virtualPath) != null;
            }

            return File.Exists(this.ConvertToFilePath(virtualPath));
        }

        public Stream Open(string virtualPath)
        {
            if (this.LoadEmbeddedResources)
            {
                return this.OpenFromAssembly(virtualPath);
            }

            return this.OpenFromDisk(virtualPath);
        }

        private Stream OpenFromAssembly(string virtualPath)
        {
            var resourceName = this.ConvertVirtualPathToEmbeddedName(virtualPath);
            var assembly = this.GetAssembly();
            // An unknown virtual path and a resource name that the assembly cannot open both log a
            // warning and fall through to an empty stream.
            var resource = resourceName == null ? null : assembly.GetManifestResourceStream(resourceName);
            if (resource == null)
            {
                LogHelper.For(this).Warn("There was no embedded resource found for the virtualPath " + virtualPath);
            }

            if (resource == null)
            {
                resource = new MemoryStream(Encoding.UTF8.GetBytes(string.Empty));
            }

            return resource;
        }

        public string ConvertVirtualPathToEmbeddedName(string virtualPath)
        {
            // The lookup key is normalised by ConvertName. For example, DirectoryName "Extensions"
            // with relative path "Scripts/my-file_v2.js" gives the key
            // "extensionsscriptsmyfilev2js".
            var key = this.ConvertName(this.DirectoryName + "." + this.ConvertToRelativeFilePath(virtualPath));
            this.EmbeddedResourceNameLookup.TryGetValue(key, out var resourceName);
            return resourceName;
        }

        protected string ConvertName(string name)
        {
            // Removing separators, dashes, underscores and dots makes different names collide; for
            // example, "a-b.js" and "ab.js" give the same key.
            return name.Replace("/", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty).Replace(".", string.Empty).ToLower();
        }

        private Stream OpenFromDisk(string virtualPath)
        {
            var filePath = this.ConvertToFilePath(virtualPath);
            if (File.Exists(filePath))
            {
                return System.IO.File.OpenRead(filePath);
            }

            // A file missing on disk is only logged at debug level and yields empty content.
            LogHelper.For(this).Debug("Could not find - " + filePath);

            return new MemoryStream(Encoding.UTF8.GetBytes(string.Empty));
        }

        /// <summary>
        /// A missing file returns an empty string, because Open never returns null.
        /// </summary>
        public string GetContent(string virtualPath)
        {
            using (var reader = new StreamReader(this.Open(virtualPath)))
            {
                return reader.ReadToEnd();
            }
        }

        protected string ConvertToFilePath(string virtualPath)
        {
            // The query string is removed first, so "/Extensions/a.css?v=3" maps to the file
            // "a.css".
            if (virtualPath.Contains("?"))
            {
                virtualPath = virtualPath.Substring(0, virtualPath.IndexOf("?"));
            }

            // The leading slash is trimmed because Path.Combine would otherwise treat the relative
            // part as rooted and discard BaseDirectory.
            return Path.Combine(this.BaseDirectory, this.ConvertToRelativeFilePath(virtualPath).Replace("\\", "/").TrimStart('/'));
        }
    }
}
