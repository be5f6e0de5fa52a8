/*
 * Pipe parameter adding one Resource string, not a Uri like its siblings.
 */
namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters
{
    public class InvalidateCacheParameter : PipeParameterBase
    {
        public string Resource { get; set; }
    }
}
