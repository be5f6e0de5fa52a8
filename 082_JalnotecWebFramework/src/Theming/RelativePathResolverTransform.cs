/*
 * Bundle transform that joins the files of a bundle into one response and rewrites relative
 * url(...) references so they resolve from the application root. System resource paths are read
 * through the legacy system resource provider, and all other paths are read from disk; a missing
 * disk file throws. Each file's references are resolved against the directory of that file's
 * mapped physical path.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Optimization;

using Jalnotec.Common.Dependencies;
using Jalnotec.Plugins.SystemResources;

namespace Jalnotec.WebFramework.Theming
{
    public class RelativePathResolverTransform : IBundleTransform
    {
        /// <summary>
        /// Group 1 is an optional quote, and \1 requires the same closing quote. Group 2 excludes
        /// ':' and ')', so references with a scheme, such as http: or data:, are not matched and
        /// stay as written.
        /// </summary>
        private readonly Regex pattern = new Regex(@"url\s*\(\s*([""']?)([^:)]+)\1\s*\)",
            RegexOptions.IgnoreCase);

        public void Process(BundleContext context, BundleResponse response)
        {
            var systemResourceProvider = DependencyLocator.Current.GetInstance<ILegacySystemResourceFileProvider>();
            // Content is rebuilt from empty. Each file is prefixed with CRLF, so the output begins
            // with a line break.
            response.Content = string.Empty;

            foreach (var bundleFile in response.Files)
            {
                string content;
                string resourcePhysicalAddress = DependencyLocator.Current.GetInstance<IFileSystemThemeProvider>()
                    .MapPath(bundleFile.IncludedVirtualPath);

                if (systemResourceProvider.IsSystemResourcePath(bundleFile.IncludedVirtualPath))
                {
                    content = systemResourceProvider.GetContent(bundleFile.IncludedVirtualPath);
                }
                else
                {
                    if (!File.Exists(resourcePhysicalAddress))
                    {
                        throw new InvalidOperationException("There was no file found with a virtual path of " +
                                                            bundleFile.IncludedVirtualPath);
                    }

                    content = File.ReadAllText(resourcePhysicalAddress);
                }

                content = TransformContent(content, context.HttpContext, resourcePhysicalAddress);

                response.Content = response.Content + "\r\n" + content;
            }
        }

        public string TransformContent(string contents, HttpContextBase httpContext, string filePath)
        {
            var matches = pattern.Matches(contents);

            if (matches.Count > 0)
            {
                foreach (Match match in matches)
                {
                    var urlDefinition = match.Groups[2].Value;

                    // Example: with the app path C:\site\ and the file
                    // C:\site\Themes\Basic\css\site.css, url('../img/a.png') combines to
                    // C:\site\Themes\Basic\css\../img/a.png and becomes
                    // '/Themes/Basic/css/../img/a.png'. The ".." is left for the browser to
                    // resolve.
                    var test = Path.Combine(Path.GetDirectoryName(filePath), urlDefinition);

                    var replaceWith = RelativeFromAbsolutePath(httpContext, test);

                    string quote = match.Groups[1].Value;

                    // Replace changes every copy of the matched text at once, so repeated
                    // identical references are all rewritten on the first match.
                    contents = contents.Replace(match.Groups[0].Value, string.Format("url({0}{1}{0})", quote, replaceWith));
                }
            }

            return contents;
        }

        private static string RelativeFromAbsolutePath(HttpContextBase context, string path)
        {
            var request = context.Request;
            var appPath = request.PhysicalApplicationPath ?? HttpRuntime.AppDomainAppPath;

            var applicationPath = request.ApplicationPath;
            // A root app path "/" is kept as is, while "/shop" becomes "/shop/", so the result is
            // always followed by a single slash.
            applicationPath = applicationPath == "/" ? applicationPath : applicationPath + "/";

            return path.Replace(appPath, applicationPath).Replace("\\", "/");
        }
    }
}
