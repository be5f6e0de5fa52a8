/*
 * Lists bundles and previews their contents as JSON. Called without a bundle URL, Index forces
 * bundle optimizations on and returns the resolved URL of every registered bundle. Called with
 * one, it hands off to GetFilePaths, which finds the bundle with that resolved URL, reads each of
 * its files and returns each file's included virtual path with a shortened preview of its text.
 * Both results use JsonRequestBehavior.DenyGet, so MVC refuses to send them in answer to a GET
 * request.
 */
namespace Jalnotec.WebFramework.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Optimization;

    /// <summary>
    /// The bundle paths controller.
    /// </summary>
    public class BundlePathsController : Controller
    {
        /// <summary>
        /// Returns an <see cref="ActionResult"/> that returns bundle paths.
        /// </summary>
        /// <param name="bundleUrl">The bundle url.</param>
        /// <returns>An <see cref="ActionResult"/> that returns bundle paths.</returns>
        public ActionResult Index(string bundleUrl = null)
        {
            if (bundleUrl != null)
            {
                return this.GetFilePaths(bundleUrl);
            }

            // overrides web.config setting <system.web><compilation debug="false"/></system.web>
            BundleTable.EnableOptimizations = true;
            var paths = new List<string>();
            foreach (var registeredBundle in BundleTable.Bundles.GetRegisteredBundles())
            {
                // ResolveBundleUrl runs after optimizations are forced on, so the listed URLs take
                // the form a client would request. The flag is static, so it also stays on for
                // later requests.
                var url = BundleTable.Bundles.ResolveBundleUrl(registeredBundle.Path);
                paths.Add(url);
            }

            return this.Json(paths, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Returns an <see cref="ActionResult"/> that returns file paths in bundle.
        /// </summary>
        /// <param name="bundleUrl">The bundle url.</param>
        /// <returns>An <see cref="ActionResult"/> that returns file paths in bundle.</returns>
        public ActionResult GetFilePaths(string bundleUrl)
        {
            var paths = new List<KeyValuePair<string, string>>();

            Bundle bundle = null;
            foreach (var registeredBundle in BundleTable.Bundles.GetRegisteredBundles())
            {
                // The match is against the resolved URL, not the registered path, so callers pass
                // back a URL as Index lists it. Only the first match is used, and with no match
                // the result is an empty JSON array.
                var url = BundleTable.Bundles.ResolveBundleUrl(registeredBundle.Path);
                if (url.EqualsIgnoreCase(bundleUrl))
                {
                    bundle = registeredBundle;
                    break;
                }
            }

            if (bundle != null)
            {
                foreach (var bundleFile in bundle.EnumerateFiles(new BundleContext(this.HttpContext, BundleTable.Bundles, bundle.Path)))
                {
                    var content = string.Empty;
                    using (var virtualStream = bundleFile.VirtualFile.Open())
                    {
                        using (var streamReader = new StreamReader(virtualStream))
                        {
                            content = streamReader.ReadToEnd();
                        }

                        virtualStream.Close();
                    }

                    // Each preview is capped. A 250-character file becomes its first 100
                    // characters plus ".....", 105 in all. A file of 100 characters or fewer,
                    // including an empty one, is returned whole.
                    if (content.Length > 100)
                    {
                        content = content.Substring(0, 100) + ".....";
                    }

                    paths.Add(new KeyValuePair<string, string>(bundleFile.IncludedVirtualPath, content));
                }
            }

            // The pairs are reshaped into objects with Name and Content so the JSON carries those
            // field names instead of Key and Value.
            return this.Json(paths.Select(o => new { Name = o.Key, Content = o.Value }), JsonRequestBehavior.DenyGet);
        }
    }
}
