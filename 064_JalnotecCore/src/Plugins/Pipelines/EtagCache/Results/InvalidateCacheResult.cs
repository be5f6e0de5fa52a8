/*
 * Pipe result declaring no members of its own beyond PipeResultBase.
 */
namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Results
{
    public class InvalidateCacheResult : PipeResultBase
    {
    }
}
