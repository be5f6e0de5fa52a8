/*
 * Rewrites root-relative /userfiles URLs in HTML so they point at a CDN prefix, lowercasing both
 * the prefix and each matched path. Three regex passes cover values quoted after a colon, any
 * quoted value including backslash-escaped quotes, and CSS url(...) references. A blank prefix
 * returns the content unchanged.
 */
using System;
using System.Text.RegularExpressions;
using Jalnotec.Core.Plugins.Content;

namespace Jalnotec.Plugins.Content
{
    public class SpireCdnContentUrlReplacementService : ISpireCdnContentUrlReplacementService
    {
        /// <summary>
        /// Replace HTML content url
        /// REF: https://support.sitefinity.com/support-forums/support-for-sitefinity-cms/f/sitefinity-support-accidental-developers-forum/12116/image-url-in-sitefinity
        /// </summary>
        /// <param name="cdnPrefix"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public string ReplaceUrlsWithCdnUrlsInContent(string cdnPrefix, string content)
        {
            if (cdnPrefix.IsBlank())
            {
                return content;
            }

            cdnPrefix = cdnPrefix.ToLowerInvariant();
            // \1 makes the closing quote match the opening one, and the lazy .+? stops at the
            // first such quote. For example, :"/UserFiles/A.PNG" becomes :"" followed by prefix +
            // /userfiles/a.png.
            string html = Regex.Replace(content, @"(?<=:('|\""))(\/userfiles.+?)(?=\1)", match =>
            {
                return cdnPrefix + match.Value.ToLowerInvariant();
            }, RegexOptions.IgnoreCase);
            // Values rewritten in the first pass now start with the non-blank prefix rather than
            // /userfiles, so they are not prefixed twice.
            html = Regex.Replace(html, @"(?<=('|\\?""))(\/userfiles.+?)(?=\1)", match =>
            {
                return cdnPrefix + match.Value.ToLowerInvariant();
            }, RegexOptions.IgnoreCase);
            // Handles unquoted CSS url() references; the match ends at the first closing
            // parenthesis.
            html = Regex.Replace(html, @"(?<=url\()(\/userfiles.+?)(?=\))", match =>
            {
                return cdnPrefix + match.Value.ToLowerInvariant();
            }, RegexOptions.IgnoreCase);
            return html;
        }
    }
}
