/*
 * Pipe parameter adding only a ResourceUri, the same shape as its client-side counterpart.
 */
using System;

namespace Jalnotec.Core.Plugins.Pipelines.EtagCache.Parameters
{
    public class CacheResourceServerSideParameter : PipeParameterBase
    {
        public Uri ResourceUri { get; set; }
    }
}
