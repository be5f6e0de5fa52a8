/*
 * Rewrites URLs in a content string to use the given CDN prefix.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Content
{
    public interface ICdnContentUrlReplacementService : IDependency
    {
        string ReplaceUrlsWithCdnUrlsInContent(string cdnPrefix, string content);
    }
}
