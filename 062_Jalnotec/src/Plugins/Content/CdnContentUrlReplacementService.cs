using System.Text.RegularExpressions;
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.Plugins.Content
{
    using Jalnotec.Common.Extensions;

    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Rewrites site-relative /userfiles links in HTML so they point at a CDN prefix.
    /// </summary>
    public class CdnContentUrlReplacementService : ICdnContentUrlReplacementService, IDependency
    {
        public string ReplaceUrlsWithCdnUrlsInContent(string cdnPrefix, string content)
        {
            if (cdnPrefix.IsBlank())
            {
                return content;
            }

            // Both the prefix and the matched path are lowercased, so the resulting CDN URLs are
            // all lowercase whatever the original casing.
            cdnPrefix = cdnPrefix.ToLowerInvariant();

            // Perform the replacement for normal image paths in src and href attributes.
            content = Regex.Replace(content, @"(?<=(src|href)=(\'|\""))(\/userfiles.+?)(?=\2)", match => cdnPrefix + match.Value.ToLowerInvariant(), RegexOptions.IgnoreCase);

            // Perform the replacement for background image urls in style attributes.
            content = Regex.Replace(content, @"(?<=url\((\'|\""))(\/userfiles.+?)(?=\1\))", match => cdnPrefix + match.Value.ToLowerInvariant(), RegexOptions.IgnoreCase);

            // Perform the replacement for background image urls in style attributes without quotes around the url.
            content = Regex.Replace(content, @"(?<=url\()(\/userfiles.+?)(?=\))", match => cdnPrefix + match.Value.ToLowerInvariant(), RegexOptions.IgnoreCase);

            return content;
        }
    }
}
