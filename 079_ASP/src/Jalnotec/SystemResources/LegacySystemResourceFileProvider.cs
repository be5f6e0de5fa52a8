/*
 * Serves system-resource files, such as themes and admin area files, either from resources
 * embedded in this assembly or from the source folder on disk. Which source is used depends on the
 * inherited LoadEmbeddedResources flag. In embedded mode, the virtual paths come from an embedded
 * fileList.txt; that list and the theme folders derived from it are built on first use and kept.
 * The resource-name lookup maps converted manifest names back to real ones. In disk mode, virtual
 * paths map to files under the base directory, and folder listings are read again on each call.
 */
namespace Jalnotec.SystemResources
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Jalnotec.Core;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Plugins.SystemResources;
    using Jalnotec.WebFramework.Mvc;

    public class LegacySystemResourceFileProvider : LegacyEmbeddedFileProvider, ILegacySystemResourceFileProvider, ISingletonLifetime
    {
        /// <summary>
        /// Read from the assembly once, on first use, and then reported as the write time of every
        /// embedded resource.
        /// </summary>
        protected readonly Lazy<DateTime> AssemblyLastWriteTime = new(() => typeof(LegacySystemResourceFileProvider).Assembly.GetLastWriteTimeUtc(DateTime.MaxValue));

        /// <summary>
        /// Filled on first read and never cleared.
        /// </summary>
        private IList<string> embeddedVirtualPaths;
        /// <summary>
        /// Filled on first read and never cleared, so theme folders present at that time are the
        /// only ones ever returned in embedded mode.
        /// </summary>
        private IList<string> themeVirtualPaths;

        /// <summary>
        /// Even an empty list is kept, so a missing fileList.txt is looked up only once.
        /// </summary>
        protected IList<string> EmbeddedVirtualPaths => this.embeddedVirtualPaths ??= this.LoadEmbeddedVirtualPaths();

        /// <summary>
        /// True when the base class reads files from disk rather than from the assembly.
        /// </summary>
        public bool UsingPhysicalFiles => !this.LoadEmbeddedResources;

        protected override string DirectoryName => "Jalnotec.SystemResources";

        protected override string LoadBaseDirectory()
        {
            // Physical files live under the source root, in Src/Backend/Jalnotec.SystemResources.
            return Path.Combine(Paths.GetSourceRoot(), "Src/Backend", this.DirectoryName);
        }

        public bool UsingEmbeddedResources()
        {
            // True only if fileList.txt exists and has at least one line; this does not depend on
            // LoadEmbeddedResources.
            return this.EmbeddedVirtualPaths.Count > 0;
        }

        private IList<string> LoadEmbeddedVirtualPaths()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var fileListResourceName = assembly.GetManifestResourceNames().FirstOrDefault(o => o.EqualsIgnoreCase("Jalnotec.SystemResources.fileList.txt"));
            var virtualPaths = new List<string>();

            if (fileListResourceName == null)
            {
                return virtualPaths;
            }

            using (var stream = assembly.GetManifestResourceStream(fileListResourceName))
            using (var streamReader = new StreamReader(stream))
            {
                string line;
                // Each line is added as it stands, so a blank line becomes an empty entry.
                while ((line = streamReader.ReadLine()) != null)
                {
                    virtualPaths.Add(line);
                }
            }

            return virtualPaths;
        }

        protected override Dictionary<string, string> LoadEmbeddedResourceNameLookup()
        {
            var embeddedResourceNameLookup = new Dictionary<string, string>();

            var resources = Assembly.GetExecutingAssembly().GetManifestResourceNames();
            foreach (var resourceName in resources)
            {
                var sanitizedKey = this.ConvertName(resourceName);
                // Two manifest names that ConvertName turns into the same key throw an exception,
                // rather than one of them silently replacing the other.
                if (embeddedResourceNameLookup.ContainsKey(sanitizedKey))
                {
                    throw new ArgumentException("The key " + sanitizedKey + " for the resource " + resourceName + " because the dictionary already contained that key for the resource " + embeddedResourceNameLookup[sanitizedKey]);
                }

                embeddedResourceNameLookup.Add(sanitizedKey, resourceName);
            }

            return embeddedResourceNameLookup;
        }

        public bool IsSystemResourcePath(string virtualPath)
        {
            // Only leading '~' characters are removed, so "~/Areas/Admin/x" and "/Areas/Admin/x"
            // both match, ignoring case.
            var normalizedVirtualPath = virtualPath.TrimStart('~');
            return normalizedVirtualPath.StartsWithIgnoreCase("/SystemResources/")
                   || normalizedVirtualPath.StartsWithIgnoreCase("/Areas/Admin/")
                   || normalizedVirtualPath.StartsWithIgnoreCase("/Areas/ContentAdmin/");
        }

        public DateTime GetLastWriteTimeUtc(string virtualPath)
        {
            if (!this.LoadEmbeddedResources)
            {
                // On disk, the file's own time is used. When embedded, every path gets the single
                // assembly time, even a path that is not embedded.
                return File.GetLastWriteTimeUtc(this.ConvertToFilePath(virtualPath));
            }

            return this.AssemblyLastWriteTime.Value;
        }

        public bool ThemeExists(string themeName)
        {
            // The "/" prefix makes this match whole last segments only, so "Revival" does not
            // match "Jalnotec-Revival".
            return this.GetThemeVirtualPaths().Any(o => o.EndsWithIgnoreCase("/" + themeName));
        }

        public IList<string> GetThemeVirtualPaths()
        {
            if (this.LoadEmbeddedResources)
            {
                if (this.themeVirtualPaths == null)
                {
                    this.themeVirtualPaths = new List<string>();

                    foreach (var virtualPath in this.EmbeddedVirtualPaths.Where(o => o.StartsWithIgnoreCase("~/SystemResources/Themes/")))
                    {
                        var themeVirtualPath = virtualPath.Substring("~/SystemResources/Themes/".Length);
                        // Only entries below a theme folder count. For example,
                        // "~/SystemResources/Themes/Responsive/theme.json" yields
                        // "~/SystemResources/Themes/Responsive", while a file placed directly in
                        // Themes has no '/' after the prefix and is skipped.
                        if (themeVirtualPath.IndexOf("/") >= 0)
                        {
                            themeVirtualPath = themeVirtualPath.Substring(0, themeVirtualPath.IndexOf("/"));
                            themeVirtualPath = "~/SystemResources/Themes/" + themeVirtualPath;
                            // A theme has many files, so this keeps a single entry per theme.
                            if (!this.themeVirtualPaths.Any(o => o.EndsWithIgnoreCase(themeVirtualPath)))
                            {
                                this.themeVirtualPaths.Add(themeVirtualPath);
                            }
                        }
                    }
                }

                return this.themeVirtualPaths;
            }

            // On disk, the top-level theme folders are listed fresh on each call and mapped back
            // to virtual paths.
            return Directory.EnumerateDirectories(this.ConvertToFilePath("~/SystemResources/Themes")).Select(this.ConvertToVirtualPath).ToList();
        }

        public IList<string> GetFileVirtualPaths(string virtualPath, Func<string, bool> filter = null)
        {
            if (this.LoadEmbeddedResources)
            {
                // This is a plain prefix match, so "~/SystemResources/Themes/Resp" also matches
                // other folders starting with those letters. Here filter receives virtual paths.
                return this.EmbeddedVirtualPaths
                    .Where(o => o.StartsWithIgnoreCase(virtualPath) && (filter == null || filter(o)))
                    .OrderBy(o => o)
                    .ToList();
            }

            var directoryPath = this.ConvertToFilePath(virtualPath);
            // A missing folder gives an empty list rather than an exception from EnumerateFiles.
            if (!Directory.Exists(directoryPath))
            {
                return new List<string>();
            }
            // Here filter receives full file paths, before they are converted; the results are
            // then sorted by virtual path.
            return Directory.EnumerateFiles(directoryPath, "*.*", SearchOption.AllDirectories)
                    .Where(o => filter == null || filter(o))
                    .Select(this.ConvertToVirtualPath)
                    .OrderBy(o => o).ToList();
        }

        protected override string ConvertToRelativeFilePath(string virtualPath)
        {
            if (!this.IsSystemResourcePath(virtualPath))
            {
                throw new ArgumentException("The virtualPath " + virtualPath + " was not a valid path for a SystemResource.");
            }

            // Only "/SystemResources/" is removed. For example, "~/SystemResources/Themes/a.css"
            // becomes "Themes/a.css", while "~/Areas/Admin/x.cshtml" becomes
            // "/Areas/Admin/x.cshtml".
            var relativePath = virtualPath.TrimStart('~');

            if (relativePath.StartsWithIgnoreCase("/SystemResources/"))
            {
                relativePath = relativePath.Substring("/SystemResources/".Length);
            }

            return relativePath;
        }

        private string ConvertToVirtualPath(string filePath)
        {
            // Expects filePath to start with BaseDirectory. For example, BaseDirectory +
            // "\Themes\Responsive" becomes "~/SystemResources/Themes/Responsive".
            return "~/SystemResources/" + filePath.Substring(this.BaseDirectory.Length).Replace("\\", "/").TrimStart('/');
        }

        protected override Assembly GetAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        string ILegacySystemResourceFileProvider.GetContent(string virtualPath)
        {
            // Forwards to the inherited GetContent, so callers holding the interface, such as the
            // theme loaders, can reach it.
            return base.GetContent(virtualPath);
        }
    }
}
