/*
 * Dependency contract that builds a cache key from a string, plus a Reset call.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content
{
    public interface IContentCacheKeyProvider : IDependency
    {
        string BuildKey(string s);

        void Reset();
    }
}
