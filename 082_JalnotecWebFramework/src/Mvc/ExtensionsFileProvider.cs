/*
 * Resolves paths under /Extensions/ for the base provider. In Development hosts it reads from the
 * Extensions directory on disk, otherwise from the extensions assembly's manifest resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Jalnotec.Core;

namespace Jalnotec.WebFramework.Mvc
{
  using System.IO;
  using System.Web.Caching;
  using Jalnotec.Core.BootStrapper;
  using Jalnotec.Core.Interfaces.Dependency;
  using Microsoft.Extensions.Hosting;

  public class ExtensionsFileProvider : EmbeddedFileProvider, IExtensionsFileProvider, ISingletonLifetime
  {
    protected override string LoadBaseDirectory()
    {
      return Path.Combine(Paths.GetDirectoryContainingExtensionsDirectory(), DirectoryName);
    }
    protected override string DirectoryName
    {
      get { return "Extensions"; }
    }

    public ExtensionsFileProvider(IHostEnvironment hostEnvironment)
    {
      // Disk mode in Development lets file edits invalidate cached entries through file
      // dependencies.
      this.LoadEmbeddedResources = !hostEnvironment.IsDevelopment();
    }

    public bool IsExtensionsPath(string virtualPath)
    {
      // Example: "~\Extensions\x.js" becomes "/Extensions/x.js" and matches; the prefix comparison
      // ignores case.
      return virtualPath.Replace("\\", "/").TrimStart(new char[] { '~' }).StartsWithIgnoreCase("/Extensions/");
    }

    protected override string ConvertToRelativeFilePath(string virtualPath)
    {
      if (!this.IsExtensionsPath(virtualPath))
      {
        // Every lookup goes through this, so a non-extensions path throws rather than returning
        // false or an empty stream.
        throw new ArgumentException("The virtualPath " + virtualPath + " was not a valid path for a ExtensionsFile.");
      }

      // Example: "~/Extensions/Views/a.cshtml" gives "Views/a.cshtml".
      return virtualPath.TrimStart(new char[] { '~' }).Substring("/Extensions/".Length);
    }

    protected override Assembly GetAssembly()
    {
      return AssemblyLocator.GetExtensionsAssembly();
    }

    protected override Dictionary<string, string> LoadEmbeddedResourceNameLookup()
    {
      // ToDictionary throws if two resource names normalize to the same key.
      return this.GetAssembly().GetManifestResourceNames().ToDictionary(o => this.ConvertName(o), o => o);
    }
  }
}
