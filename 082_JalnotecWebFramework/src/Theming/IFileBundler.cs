/*
 * Declares registering script and style bundles, each under a bundle path and built from a
 * sequence of file paths.
 */
namespace Jalnotec.WebFramework.Theming
{
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    public interface IFileBundler : IDependency
    {
        void AddScriptBundle(string bundlePath, IEnumerable<string> scriptPaths);

        void AddStyleBundle(string bundlePath, IEnumerable<string> stylePaths);
    }
}
