/*
 * Pipeline output: the collection URI and the URIs of the previous and next pages, each held as a
 * plain string.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Core.Pipelines.GetResourceUris.Results
{
    public class GetResourceCollectionUriResult : PipeResultBase
    {
        public string ResourceCollectionUri { get; set; }

        public string PrevPageResourceCollectionUri { get; set; }

        public string NextPageResourceCollectionUri { get; set; }
    }
}
