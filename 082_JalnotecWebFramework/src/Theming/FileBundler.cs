/*
 * Registers script and style bundles in the application-wide bundle table and returns early when a
 * bundle already exists at the path. Listed files are first checked to exist, through the legacy
 * provider for system resource paths and through the hosting virtual path provider otherwise.
 * Missing files throw in development and are only logged elsewhere. Script paths ending in "*"
 * pull in whole folders of .js files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using System.Web.Optimization;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Plugins.SystemResources;
using Microsoft.Extensions.Hosting;

namespace Jalnotec.WebFramework.Theming
{
    public class FileBundler : IFileBundler, IDependency
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;
        protected readonly IHostEnvironment HostEnvironment;

        public FileBundler(ILegacySystemResourceFileProvider legacySystemResourceFileProvider, IHostEnvironment hostEnvironment)
        {
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
            this.HostEnvironment = hostEnvironment;
        }

        public void AddScriptBundle(string bundlePath, IEnumerable<string> scriptPaths)
        {
            // The table is shared, so the first registration for a path wins and later calls with
            // different files are ignored.
            BundleCollection bundles = BundleTable.Bundles;

            if (bundles.GetBundleFor(bundlePath) != null)
            {
                return;
            }

            List<string> actualFiles = scriptPaths.Where(o => !o.EndsWith("*") && !o.EndsWith(".d.ts")).ToList();
            this.ValidatePaths(bundlePath, actualFiles);

            LogHelper.For(typeof(FileBundler)).Debug($"Generating script bundle at {bundlePath} for {actualFiles.Count()} files");

            // Explicit files are included before anything pulled in by wildcards.
            Bundle newBundle = new ScriptBundle(bundlePath).Include(actualFiles.ToArray());

            foreach (string path in scriptPaths.Where(o => o.EndsWith("*")))
            {
                if (this.LegacySystemResourceFileProvider.IsSystemResourcePath(path))
                {
                    // For a system resource folder the trailing "*" is trimmed, .js files are
                    // listed from the provider, and any already listed explicitly are skipped so
                    // none is bundled twice.
                    newBundle.Include(this.LegacySystemResourceFileProvider.GetFileVirtualPaths(path.TrimEnd('*'), o => o.EndsWithIgnoreCase(".js")).Where(o => actualFiles.All(p => !p.EqualsIgnoreCase(o))).ToArray());
                }
                else
                {
                    newBundle.IncludeDirectory(path.Replace("*", string.Empty), "*.js", true);
                }
            }

            newBundle.Orderer = new NonOrderingBundleOrderer();

            bundles.Add(newBundle);
        }

        public void AddStyleBundle(string bundlePath, IEnumerable<string> stylePaths)
        {
            BundleCollection bundles = BundleTable.Bundles;

            if (bundles.GetBundleFor(bundlePath) != null)
            {
                return;
            }

            // Style paths get no wildcard handling; every entry is validated and included as
            // given.
            this.ValidatePaths(bundlePath, stylePaths);

            LogHelper.For(typeof(FileBundler)).Debug($"Generating style bundle at {bundlePath} for {stylePaths.Count()} files");

            Bundle newBundle = new StyleBundle(bundlePath).Include(stylePaths.ToArray());

            newBundle.Orderer = new NonOrderingBundleOrderer();
            // Bundles under the three theme prefixes skip RelativePathResolverTransform; every
            // other style bundle gets it ahead of CssMinify, since transforms run in the order
            // added.
            if (!bundlePath.StartsWithIgnoreCase("~/bundles/themes/") && !bundlePath.StartsWithIgnoreCase("~/bundles/previewedThemes/") && !bundlePath.StartsWithIgnoreCase("~/bundles/fileThemes/"))
            {
                newBundle.Transforms.Add(new RelativePathResolverTransform());
            }

            newBundle.Transforms.Add(new CssMinify());

            bundles.Add(newBundle);
        }

        /// <summary>
        /// Collects every missing path before reporting, so one message lists them all; system
        /// resource paths are checked only through the legacy provider and never fall through to
        /// the virtual path provider.
        /// </summary>
        private void ValidatePaths(string bundlePath, IEnumerable<string> virtualPaths)
        {
            List<string> missing = new List<string>();

            foreach (string path in virtualPaths)
            {
                if (this.LegacySystemResourceFileProvider.IsSystemResourcePath(path))
                {
                    if (!this.LegacySystemResourceFileProvider.FileExists(path))
                    {
                        missing.Add(path);
                    }

                    continue;
                }

                if (!HostingEnvironment.VirtualPathProvider.FileExists(path))
                {
                    missing.Add(path);
                }
            }

            if (missing.Any())
            {
                string missingVitualPaths = string.Join(Environment.NewLine, missing.ToArray());
                FileNotFoundException fileNotFoundException = new FileNotFoundException("Bundling for " + bundlePath + " failed: Virtual path(s) not found: " + Environment.NewLine + " " + missingVitualPaths);

                if (this.HostEnvironment.IsDevelopment())
                {
                    throw fileNotFoundException;
                }

                // Outside development the caller goes on to register the bundle with the missing
                // files after this log entry.
                LogHelper.For(this).Error("There was an issue trying to load a bundle: " + fileNotFoundException.Message, fileNotFoundException);
            }
        }
    }
}
