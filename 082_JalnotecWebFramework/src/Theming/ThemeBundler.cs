/*
 * Turns a theme's style and script lists into numbered ASP.NET Optimization bundles and keeps the
 * result per theme id in a static dictionary that every instance shares. CreateFor sorts the files
 * and groups consecutive local paths into bundles, with external paths as separate entries between
 * them. It then registers the grouped bundles through the file bundler, records an Angular version
 * and stores the collection. GetForCurrentWebsite only reads that dictionary, so a theme must have
 * gone through CreateFor before it is requested, or it throws.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Optimization;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.HttpUtilities;
using Jalnotec.Common.Logging;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content;

namespace Jalnotec.WebFramework.Theming
{
    public class ThemeBundler : IThemeBundler, IDependency
    {
        protected readonly IUnitOfWork UnitOfWork;
        protected readonly IFileBundler FileBundler;
        protected readonly ICacheManager CacheManager;
        protected readonly IContentCacheKeyProvider ContentCacheKeyProvider;
        protected readonly ICookieManager CookieManager;
        protected readonly IFileSystemThemeProvider FileSystemThemeProvider;

        /// <summary>
        /// Static and keyed by the theme's database id, so bundles built by one instance are seen
        /// by all; a later CreateFor for the same id replaces the entry.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, ThemeBundleCollection> Bundles = new ConcurrentDictionary<Guid, ThemeBundleCollection>();

        public ThemeBundler(IUnitOfWorkFactory unitOfWorkFactory, IFileBundler fileBundler, ICacheManager cacheManager, IContentCacheKeyProvider contentCacheKeyProvider, ICookieManager cookieManager, IFileSystemThemeProvider fileSystemThemeProvider)
        {
            // Taken once here and reused by every later call on this instance.
            UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            FileBundler = fileBundler;
            CacheManager = cacheManager;
            ContentCacheKeyProvider = contentCacheKeyProvider;
            CookieManager = cookieManager;
            FileSystemThemeProvider = fileSystemThemeProvider;
        }

        public ThemeBundleCollection GetForCurrentWebsite()
        {
            var themeId = SiteContext.Current.WebsiteDto.ThemeId;
            // When the cms_IsMobileApp cookie is 'true' and the referrer path starts with
            // /contentadmin, the Responsive theme is used instead of the site's theme; with no
            // referrer the site's theme is kept.
            if (CookieManager.Get("cms_IsMobileApp").EqualsIgnoreCase("true") && HttpContextProvider.Current.HttpContext.GetUrlReferrer()?.AbsolutePath.StartsWithIgnoreCase("/contentadmin") == true)
            {
                themeId = FileSystemThemeProvider.GetByName("Responsive").ThemeId;
            }

            if (Bundles.TryGetValue(themeId, out var themeBundle))
            {
                return themeBundle;
            }

            // On a miss the row is read only to pick the error message; each branch below throws,
            // so no bundle is ever built here.
            var theme = UnitOfWork.GetRepository<Theme>().Get(themeId);
            if (theme == null)
            {
                throw new Exception("There was no theme found with the id of " + themeId);
            }

            if (theme.ThemeType == ThemeType.SystemResource.ToString() || theme.ThemeType == ThemeType.DatabaseFromResources.ToString())
            {
                throw new Exception("The theme " + theme.Name + " is a " + theme.ThemeType + " theme which is no longer supported.");
            }

            throw new Exception("There was no bundle found for the theme " + theme.Name);
        }

        public void CreateFor(ThemeDto theme, Guid themeId)
        {
            var bundles = new ThemeBundleCollection();
            var allStyles = new List<string>();
            var scssPartials = new List<string>();

            // Partials are names starting with '_' and ending in .scss, such as '_vars.scss', and
            // are left out; any other entry has '.scss' replaced by '.css' wherever it appears, so
            // 'site.scss' is bundled as 'site.css'.
            foreach (var file in theme.Styles)
            {
                var fileName = Path.GetFileName(file);
                if (fileName != null && fileName.StartsWith("_") && fileName.EndsWithIgnoreCase(".scss"))
                {
                    scssPartials.Add(file);
                }
                else
                {
                    allStyles.Add(file.ReplaceIgnoreCase(".scss", ".css"));
                }
            }

            if (scssPartials.Any())
            {
                LogHelper.For(this).Debug("The following files are scss partial files and were not included in the bundle. " + string.Join(Environment.NewLine, scssPartials.ToArray()));
            }

            // Entries containing '.d.ts' are dropped and '.ts' becomes '.js'; these queries are
            // lazy and only run when AddBundles enumerates them.
            var allHeadScripts = theme.HeadScripts.Where(o => !o.ContainsCaseInsensitive(".d.ts")).Select(o => o.ReplaceIgnoreCase(".ts", ".js"));
            var allBodyStartScripts = theme.BodyStartScripts.Where(o => !o.ContainsCaseInsensitive(".d.ts")).Select(o => o.ReplaceIgnoreCase(".ts", ".js"));
			var allBodyEndScripts = theme.BodyEndScripts.Where(o => !o.ContainsCaseInsensitive(".d.ts")).Select(o => o.ReplaceIgnoreCase(".ts", ".js"));

            // Root for all of this theme's bundles, e.g. '~/bundles/fileThemes/Responsive/' for a
            // theme named Responsive.
            var bundlePath = "~/bundles/fileThemes/" + theme.Name + "/";

            AddBundles(allStyles, bundles.StyleBundles, bundlePath, "styles", "css");
            AddBundles(allHeadScripts, bundles.ScriptHeadBundles, bundlePath, "head", "js");
            AddBundles(allBodyStartScripts, bundles.ScriptBodyStartBundles, bundlePath, "bodystart", "js");
            AddBundles(allBodyEndScripts, bundles.ScriptBodyEndBundles, bundlePath, "bodyend", "js");

            // Bundles are handed to the file bundler before the collection is stored.
            EnsureBundlesExist(bundles);

            Bundles[themeId] = bundles;
        }

        /// <summary>
        /// Keeps list order: consecutive paths starting with '~' share one numbered bundle, and any
        /// other path gets its own entry with no BundlePath and closes the current group. Head
        /// scripts ['~/a.js', 'b.js', '~/c.js'] give head1.js [~/a.js], a lone entry for b.js, then
        /// head2.js [~/c.js].
        /// </summary>
        private void AddBundles(IEnumerable<string> files, IList<ThemeBundle> bundles, string bundlePath, string fileName, string fileExtension)
        {
            var bundleNumber = 1;
			var nextResourcePaths = new List<string>();

			// A bundle already registered at the first numbered path is removed when resolving it
			// fails with the no-content message; other exceptions propagate.
			var bundle = BundleTable.Bundles.FirstOrDefault(x => x.Path.Equals(Path(), StringComparison.InvariantCultureIgnoreCase));
			if(bundle != null)
			{
				var bundleResolver = new BundleResolver(BundleTable.Bundles);
				try
				{
					bundleResolver.GetBundleContents(Path());
				}
				catch(InvalidOperationException ex) when(ex.Message.Contains("There was no content found for the path"))
				{
					LogHelper.For(typeof(ThemeBundler)).Debug(ex.Message);
					BundleTable.Bundles.Remove(bundle);
				}
			}

			foreach (var file in files)
            {
                var resourcePath = file;
                if(resourcePath.EndsWith(".ts", StringComparison.OrdinalIgnoreCase))
                {
                    resourcePath = resourcePath.Substring(0, resourcePath.Length - 2) + "js"; //Swap file extension.
                }

                if(resourcePath.StartsWith("~"))
                {
					//Local files are bundled together.
					nextResourcePaths.Add(resourcePath);
				}
				else
                {
					bundles.Add(new ThemeBundle{ BundlePath = Path(), ResourcePaths = nextResourcePaths});
					bundles.Add(new ThemeBundle { ResourcePaths = new[] { resourcePath }.ToList() }); //Urls go in their own entry without a bundle path.
					nextResourcePaths = new List<string>();
					bundleNumber++;
				}
            }

			//If unbundled paths are left after all urls have been handled, bundle any remaining ones.
			if(nextResourcePaths.Any())
			{
				bundles.Add(new ThemeBundle { BundlePath = Path(), ResourcePaths = nextResourcePaths });
			}

			// Builds '{bundlePath}{fileName}{n}.{ext}'; a number of 0 means the current
			// bundleNumber, so 'styles' at bundleNumber 2 gives '.../styles2.css'.
			string Path(int number = 0) => string.Format("{0}{1}{2}.{3}", bundlePath, fileName, number == 0 ? bundleNumber : number, fileExtension);
        }

        private void EnsureBundlesExist(ThemeBundleCollection themeBundleCollection)
        {
            AddBundlesIfNeeded(themeBundleCollection.StyleBundles, FileBundler.AddStyleBundle);
            AddBundlesIfNeeded(themeBundleCollection.ScriptHeadBundles, FileBundler.AddScriptBundle);
            AddBundlesIfNeeded(themeBundleCollection.ScriptBodyStartBundles, FileBundler.AddScriptBundle);
            AddBundlesIfNeeded(themeBundleCollection.ScriptBodyEndBundles, FileBundler.AddScriptBundle);

            SetAngularVersion(themeBundleCollection, themeBundleCollection.ScriptBodyEndBundles);
        }

        private void AddBundlesIfNeeded(IList<ThemeBundle> themedBundles, Action<string, IEnumerable<string>> addBundleAction)
        {
            // Entries without a BundlePath, the lone external paths, are not registered.
            foreach (var themedBundle in themedBundles.Where(o => o.BundlePath != null))
            {
                addBundleAction(themedBundle.BundlePath, themedBundle.ResourcePaths);
            }
        }

        private void SetAngularVersion(ThemeBundleCollection themeBundleCollection, IList<ThemeBundle> scriptBodyEndBundles)
        {
            // Set only once per collection. The first body-end resource ending in '/angular.js'
            // decides: one ending 'angular/1.8.2/angular.js' gives 1.8.2, one ending
            // 'angular/1.7.9/angular.js' gives 1.7.9, anything else gives 1.3.15.
            if (themeBundleCollection.AngularVersion == null)
            {
                var angularScript = scriptBodyEndBundles.SelectMany(o => o.ResourcePaths).FirstOrDefault(p => p.EndsWithIgnoreCase("/angular.js"));
                themeBundleCollection.AngularVersion = angularScript.EndsWithIgnoreCase("angular/1.8.2/angular.js")
                    ? "1.8.2"
                    : angularScript.EndsWithIgnoreCase("angular/1.7.9/angular.js")
                        ? "1.7.9"
                        : "1.3.15";
            }
        }
    }
}
