/*
 * Serves virtual paths either from physical files under a base directory or from an assembly's
 * manifest resources, depending on LoadEmbeddedResources. Subclasses supply the assembly,
 * directory name, base directory, relative-path conversion and resource name lookup. The base
 * directory and the lookup are each loaded on first use and then kept. FileExists, Open,
 * GetContent and GetCacheDependency all branch on the same flag. Embedded lookups pass the
 * requested path through ConvertName, so it can match resource names despite separators and case.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Caching;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Mvc
{
    /// <summary>
    /// Used for loading virtual paths that are either embedded resources or physical files.
    /// </summary>
    public abstract class EmbeddedFileProvider
    {
        /// <summary>
        /// Static, so every instance and subclass in the process shares one cache key for embedded
        /// content.
        /// </summary>
        private static Guid keepInCacheGuid = Guid.NewGuid();

        private Dictionary<string, string> embeddedResourceNameLookup;

        private string baseDirectory;

        protected bool LoadEmbeddedResources { get; set; } = true;

        protected Dictionary<string, string> EmbeddedResourceNameLookup
        {
            get
            {
                // ConvertVirtualPathToEmbeddedName looks keys up with ConvertName output, so only
                // keys in that normalized form can match.
                return this.embeddedResourceNameLookup ?? (this.embeddedResourceNameLookup = this.LoadEmbeddedResourceNameLookup());
            }
        }

        protected string BaseDirectory
        {
            get
            {
                return this.baseDirectory ?? (this.baseDirectory = this.LoadBaseDirectory());
            }
        }

        protected abstract Dictionary<string, string> LoadEmbeddedResourceNameLookup();

        protected abstract string LoadBaseDirectory();

        protected abstract string DirectoryName { get; }

        protected abstract Assembly GetAssembly();

        protected abstract string ConvertToRelativeFilePath(string virtualPath);

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this are compiled only into DEBUG builds,
        /// where they switch the provider to disk files.
        /// </summary>
        [Conditional("DEBUG")]
        private void SetLoadEmbeddedResources()
        {
            this.LoadEmbeddedResources = false;
        }

        public CacheDependency GetCacheDependency(string virtualPath)
        {
            // Disk mode ties the dependency to the physical file, so editing it invalidates
            // dependent cache entries.
            if (!LoadEmbeddedResources)
            {
                return new CacheDependency(this.ConvertToFilePath(virtualPath));
            }

            // embedded resources wont change so we always return a CacheDependency for the same key
            if (System.Web.HttpContext.Current.Cache[keepInCacheGuid.ToString()] == null)
            {
                // A CacheDependency on a key absent from the cache counts as changed at once, so
                // the marker must exist first.
                System.Web.HttpContext.Current.Cache.Insert(keepInCacheGuid.ToString(), keepInCacheGuid.ToString());
            }

            // The dependency ignores the path and rests only on the shared marker key, so
            // dependent entries stay until that key leaves the cache.
            return new CacheDependency(null, new string[] { keepInCacheGuid.ToString() });
        }

        public bool FileExists(string virtualPath)
        {
            // Embedded mode checks only the name lookup, not whether a stream can actually be
            // opened.
            return !this.LoadEmbeddedResources ? File.Exists(this.ConvertToFilePath(virtualPath)) : this.ConvertVirtualPathToEmbeddedName(virtualPath) != null;
        }

        public Stream Open(string virtualPath)
        {
            return !this.LoadEmbeddedResources ? this.OpenFromDisk(virtualPath) : this.OpenFromAssembly(virtualPath);
        }

        private Stream OpenFromAssembly(string virtualPath)
        {
            string convertedName = this.ConvertVirtualPathToEmbeddedName(virtualPath);
            Assembly assembly = this.GetAssembly();
            Stream stream = convertedName == null ? null : assembly.GetManifestResourceStream(convertedName);

            if (stream == null)
            {
              LogHelper.For(this).Warn("There was no embedded resource found for the virtualPath " + virtualPath);
            }


            // A missing resource yields an empty stream instead of null, so GetContent returns an
            // empty string rather than failing.
            if (stream == null)
            {
                stream = new MemoryStream(Encoding.UTF8.GetBytes(string.Empty));
            }

            return stream;
        }

        protected string ConvertVirtualPathToEmbeddedName(string virtualPath)
        {
            // Example: DirectoryName "Extensions" and relative path "Views/My-Page.cshtml" give
            // "Extensions.Views/My-Page.cshtml", which normalizes to
            // "extensionsviewsmypagecshtml".
            string name = this.ConvertName(this.DirectoryName + "." + this.ConvertToRelativeFilePath(virtualPath));
            string embeddedResourceName;
            this.EmbeddedResourceNameLookup.TryGetValue(name, out embeddedResourceName);
            return embeddedResourceName;
        }

        protected string ConvertName(string name)
        {
            // Dropping slashes, dashes, underscores and dots means names such as "a-b.js" and
            // "ab.js" map to the same key.
            return name.Replace("/", string.Empty).Replace("-", string.Empty).Replace("_", string.Empty).Replace(".", string.Empty).ToLower();
        }

        private Stream OpenFromDisk(string virtualPath)
        {
            string filePath = this.ConvertToFilePath(virtualPath);

            if (File.Exists(filePath))
            {
                return File.OpenRead(filePath);
            }

            // Logged at Debug level and answered with an empty stream, matching the embedded
            // branch.
            LogHelper.For(this).Debug("Could not find - " + filePath);
            return new MemoryStream(Encoding.UTF8.GetBytes(string.Empty));
        }

        public string GetContent(string virtualPath)
        {
            // Disposing the reader also disposes the stream returned by Open.
            using (var stream = new StreamReader(this.Open(virtualPath)))
            {
                return stream.ReadToEnd();
            }
        }

        protected string ConvertToFilePath(string virtualPath)
        {
            // Removes any query string, e.g. "~/Extensions/a.js?v=2" becomes "~/Extensions/a.js".
            if (virtualPath.Contains("?"))
            {
                virtualPath = virtualPath.Substring(0, virtualPath.IndexOf("?"));
            }

            // Leading slashes are trimmed so Path.Combine does not treat the relative part as
            // rooted and drop BaseDirectory.
            return Path.Combine(this.BaseDirectory, this.ConvertToRelativeFilePath(virtualPath).Replace("\\", "/").TrimStart(new char[] { '/' }));

        }
    }
}
