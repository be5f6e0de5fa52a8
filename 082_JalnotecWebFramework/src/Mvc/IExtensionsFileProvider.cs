/*
 * Declares the operations callers use to check for, open and cache-track files under the
 * extensions path.
 */
using System.IO;
using System.Web.Caching;

namespace Jalnotec.WebFramework.Mvc
{
  using Jalnotec.Core.Interfaces.Dependency;

  public interface IExtensionsFileProvider : ISingletonLifetime, IDependency
  {
    bool IsExtensionsPath(string virtualPath);

    bool FileExists(string virtualPath);

    Stream Open(string virtualPath);

    CacheDependency GetCacheDependency(string virtualPath);
  }
}
