/*
 * Pipeline output that carries a single resource URI as a string.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Core.Pipelines.GetResourceUris.Results
{
    public class GetResourceUriResult : PipeResultBase
    {
        public string ResourceUri { get; set; }
    }
}
