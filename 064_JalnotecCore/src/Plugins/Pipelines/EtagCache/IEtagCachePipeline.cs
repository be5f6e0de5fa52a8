/*
 * Declares the ETag cache pipeline with three steps: invalidate the cache, cache a resource server
 * side, or cache it client side. Each step takes its own parameter type and returns its own result
 * type.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Results;

namespace Jalnotec.Core.Plugins.Pipelines.EtagCache
{
    public interface IEtagCachePipeline : IDependency
    {
        InvalidateCacheResult InvalidateCache(InvalidateCacheParameter parameter);

        CacheResourceServerSideResult CacheResourceServerSide(CacheResourceServerSideParameter parameter);

        CacheResourceClientSideResult CacheResourceClientSide(CacheResourceClientSideParameter parameter);
    }
}
