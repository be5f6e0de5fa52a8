/*
 * Carries the prepare stage's output as an untyped object, which readers must cast to the type the
 * setting pipe stored.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Product.Index.Pipelines.Results
{
    public class PrepareToRetrieveIndexableProductsResult : PipeResultBase
    {
        public object RetrieveIndexableProductsPreparation { get; set; }
    }
}
