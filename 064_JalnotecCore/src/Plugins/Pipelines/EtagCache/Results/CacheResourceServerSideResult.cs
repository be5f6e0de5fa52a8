/*
 * Pipe result adding one flag, CacheResourceServerSide, false by default.
 */
namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Results
{
    public class CacheResourceServerSideResult : PipeResultBase
    {
        public bool CacheResourceServerSide { get; set; }
    }
}
