/*
 * Declares a provider, marked with ISingletonLifetime, that answers virtual-path queries for
 * system resources. It can report whether a file exists, open or read it, list file paths and
 * themes, and supply cache dependencies and last write times. It has both an embedded-resource
 * mode and a physical-file mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Caching;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Plugins.SystemResources
{
    public interface ILegacySystemResourceFileProvider : ISingletonLifetime
    {
        bool UsingEmbeddedResources();
        
        string ConvertVirtualPathToEmbeddedName(string virtualPath);
        
        bool IsSystemResourcePath(string virtualPath);
        
        bool FileExists(string virtualPath);
        
        Stream Open(string virtualPath);

        /// <summary>
        /// The filter is optional and defaults to null.
        /// </summary>
        IList<string> GetFileVirtualPaths(string virtualPath, Func<string, bool> filter = null);

        string GetContent(string virtualPath);

        IList<string> GetThemeVirtualPaths();

        bool ThemeExists(string themeName);

        CacheDependency GetCacheDependency(string virtualPath);
        
        bool UsingPhysicalFiles { get; }

        DateTime GetLastWriteTimeUtc(string virtualPath);
    }
}
