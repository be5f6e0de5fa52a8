/*
 * Holds the NEST field mapping chosen by the property-mapping pipes; it stays null if none assigns
 * one.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Nest;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results
{
    public class MapElasticSearchProductPropertyResult : PipeResultBase
    {
        public IProperty Property { get; set; }
    }
}
