/*
 * Gives one entry point to the ETag cache pipelines. Each method passes its parameter and a fresh,
 * empty result to the pipe assembly factory, which runs the pipes for that parameter type and
 * returns the filled result. The InvalidateCache, CacheResourceServerSide and
 * CacheResourceClientSide classes implement the matching IPipe types.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Plugins.Pipelines.EtagCache;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters;
using Jalnotec.Core.Plugins.Pipelines.EtagCache.Results;

namespace Jalnotec.WebFramework.Content.Pipelines
{
    public class EtagCachePipeline : IEtagCachePipeline, IDependency
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public EtagCachePipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this._pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public InvalidateCacheResult InvalidateCache(InvalidateCacheParameter parameter)
        {
            // Each call gets a new result object, so no result state carries over from one call to
            // the next.
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new InvalidateCacheResult());
        }

        public CacheResourceServerSideResult CacheResourceServerSide(CacheResourceServerSideParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new CacheResourceServerSideResult());
        }

        public CacheResourceClientSideResult CacheResourceClientSide(CacheResourceClientSideParameter parameter)
        {
            return this._pipeAssemblyFactory.ExecutePipeline(parameter, new CacheResourceClientSideResult());
        }
    }
}
