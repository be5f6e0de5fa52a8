/*
 * Has the same signature as ICdnContentUrlReplacementService: it rewrites URLs in content with a
 * CDN prefix.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Content
{
    public interface ISpireCdnContentUrlReplacementService : IDependency
    {
        string ReplaceUrlsWithCdnUrlsInContent(string cdnPrefix, string content);
    }
}
