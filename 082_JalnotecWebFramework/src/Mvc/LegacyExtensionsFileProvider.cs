/*
 * Serves files under the virtual "/Extensions/" folder. They come from the resources embedded in
 * the extensions assembly, except in the Development environment, where they are read from disk.
 * The disk folder is "Extensions" under the root that Paths locates, or the temp directory when no
 * root is found.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using Jalnotec.Core;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.Interfaces.Dependency;

    using Microsoft.Extensions.Hosting;

    public class LegacyExtensionsFileProvider : LegacyEmbeddedFileProvider, ILegacyExtensionsFileProvider, ISingletonLifetime, IDependency
    {
        private readonly IAssemblyProvider assemblyProvider;

        protected override string LoadBaseDirectory()
        {
            if (Paths.TryGetDirectoryContainingExtensionsDirectory(out var rootPath))
            {
                return Path.Combine(rootPath, this.DirectoryName);
            }

            return Path.GetTempPath();
        }

        protected override string DirectoryName => "Extensions";

        public LegacyExtensionsFileProvider(IHostEnvironment hostEnvironment, IAssemblyProvider assemblyProvider)
        {
            // The mode is fixed at construction: embedded resources everywhere except in the
            // Development environment.
            this.LoadEmbeddedResources = !hostEnvironment.IsDevelopment();
            this.assemblyProvider = assemblyProvider;
        }

        public bool IsExtensionsPath(string virtualPath)
        {
            // Backslashes are normalised before the prefix test, so "~\Extensions\x.js" counts as
            // an extensions path; the test ignores case.
            return virtualPath.Replace("\\", "/")
                .TrimStart('~')
                .StartsWithIgnoreCase("/Extensions/");
        }

        protected override string ConvertToRelativeFilePath(string virtualPath)
        {
            // Paths outside the folder throw, so FileExists, Open and GetCacheDependency throw for
            // them too; callers test with IsExtensionsPath first.
            if (!this.IsExtensionsPath(virtualPath))
            {
                throw new ArgumentException("The virtualPath " + virtualPath + " was not a valid path for a ExtensionsFile.");
            }

            // Removes the "~" and the folder prefix, so "~/Extensions/css/site.css" becomes
            // "css/site.css".
            return virtualPath
                .TrimStart('~')
                .Substring("/Extensions/".Length);
        }

        protected override Assembly GetAssembly()
        {
            return this.assemblyProvider.ExtensionsAssembly;
        }

        protected override Dictionary<string, string> LoadEmbeddedResourceNameLookup()
        {
            // Keys are the normalised resource names. If two names normalise to the same key,
            // ToDictionary throws ArgumentException on first use.
            return this.GetAssembly()
                .GetManifestResourceNames()
                .ToDictionary(this.ConvertName, o => o);
        }
    }
}
