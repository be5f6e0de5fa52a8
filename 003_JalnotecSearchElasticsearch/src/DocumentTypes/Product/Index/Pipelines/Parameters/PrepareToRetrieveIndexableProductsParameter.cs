/*
 * Holds no values; as a pipe parameter, its only content is its type.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Parameters
{
    public class PrepareToRetrieveIndexableProductsParameter : PipeParameterBase
    {
        public PrepareToRetrieveIndexableProductsParameter() { }
    }
}
