/*
 * Streams one system-resource file to the client for GET and HEAD requests, with caching set by a
 * named output cache profile. The url value, or for some prefixes the raw request path, becomes a
 * path under "~/SystemResources/". That path is checked for parent segments and opened through the
 * file provider, with a MIME type taken from the file name.
 */
namespace Jalnotec.SystemResources
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Web.Mvc;
    using Jalnotec.Plugins.SystemResources;

    public class SystemResourcesController : Controller
    {
        protected readonly ILegacySystemResourceFileProvider LegacySystemResourceFileProvider;

        public SystemResourcesController(ILegacySystemResourceFileProvider legacySystemResourceFileProvider)
        {
            this.LegacySystemResourceFileProvider = legacySystemResourceFileProvider;
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Head)]
        [OutputCache(CacheProfile = "SystemResourceCacheProfile")]
        public ActionResult Index(string url)
        {
            var requestPath = this.Request.Path.TrimStart('/');

            // For requests starting with Excel, Images or ImportExport, the whole request path is
            // used, so "/Images/a.png" gives url "Images/a.png".
            if (Regex.IsMatch(requestPath, "^(Excel|Images|ImportExport)", RegexOptions.IgnoreCase))
            {
                url = requestPath;
            }

            if (url.Contains("?"))
            {
                url = url.Substring(0, url.IndexOf("?", System.StringComparison.Ordinal));
            }

            // Any segment, split on both kinds of slash, that contains ".." and otherwise only
            // dots and spaces (such as ".." or " ... ") gives a 404.
            if (HasParentSegment(url))
            {
                return this.HttpNotFound();
            }

            var virtualPath = "~/SystemResources/" + url;
            var fileName = Path.GetFileName(url);
            var mimeType = MimeMapping.GetMimeMapping(fileName);

            // Files ending in .map are always served as application/json, whatever the mapping
            // returned.
            if (fileName.EndsWithIgnoreCase(".map"))
            {
                mimeType = "application/json";
            }

            return this.File(this.LegacySystemResourceFileProvider.Open(virtualPath), mimeType);
        }

        private static bool HasParentSegment(string path)
        {
            return path.Split('/', '\\').Any(o => o.Contains("..") && o.Trim().Trim('.').Trim().Length == 0);
        }
    }
}
