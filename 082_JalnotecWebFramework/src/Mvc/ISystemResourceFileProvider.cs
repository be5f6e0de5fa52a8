/*
 * Declares the operations for system resource paths: existence checks, opening and reading
 * content, listing file and theme paths, checking themes, cache dependencies and last-write times.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Web.Caching;

namespace Jalnotec.WebFramework.Mvc
{
  using Jalnotec.Core.Interfaces.Dependency;

  public interface ISystemResourceFileProvider : ISingletonLifetime, IDependency
  {
    bool IsSystemResourcePath(string virtualPath);

    bool FileExists(string virtualPath);

    Stream Open(string virtualPath);

    bool UsingPhysicalFiles { get; }

    /// <summary>
    /// filter defaults to null, so callers may omit it.
    /// </summary>
    IList<string> GetFileVirtualPaths(string virtualPath, Func<string, bool> filter = null);

    string GetContent(string virtualPath);

    IList<string> GetThemeVirtualPaths();

    bool ThemeExists(string themeName);

    CacheDependency GetCacheDependency(string virtualPath);

    DateTime GetLastWriteTimeUtc(string virtualPath);
  }
}
