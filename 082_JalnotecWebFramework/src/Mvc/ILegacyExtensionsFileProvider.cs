/*
 * Declares a provider, extending ISingletonLifetime, that gives for a virtual path whether it is
 * an extensions path, whether the file exists, its embedded name, an open Stream and a
 * CacheDependency.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System.IO;
    using System.Web.Caching;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface ILegacyExtensionsFileProvider : ISingletonLifetime, IDependency
    {
        string ConvertVirtualPathToEmbeddedName(string virtualPath);

        bool IsExtensionsPath(string virtualPath);

        bool FileExists(string virtualPath);

        Stream Open(string virtualPath);

        CacheDependency GetCacheDependency(string virtualPath);
    }
}
