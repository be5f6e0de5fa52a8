/*
 * Pipe parameter that adds only a ResourceUri to its base type.
 */
using System;

namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters
{
    public class CacheResourceClientSideParameter : PipeParameterBase
    {
        public Uri ResourceUri { get; set; }
    }
}
