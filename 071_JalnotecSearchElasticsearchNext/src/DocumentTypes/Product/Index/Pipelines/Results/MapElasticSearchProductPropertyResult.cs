/*
 * Pipeline result holding the field mapping chosen for one product property.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Nest;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results
{
    public class MapElasticSearchProductPropertyResult : PipeResultBase
    {
        public IProperty Property { get; set; }
    }
}
