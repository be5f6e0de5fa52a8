using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    /// <summary>
    /// Dependency contract for invalidating etag cache entries for a given resource string.
    /// </summary>
    public interface IEtagCacheService : IDependency
    {
        void InvalidateEtagCache(string resource);
    }
}
