/*
 * Pipe result adding one flag, false unless a pipe sets it.
 */
namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Results
{
    public class CacheResourceClientSideResult : PipeResultBase
    {
        public bool CacheResourceClientSide { get; set; }
    }
}
