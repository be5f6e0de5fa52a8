/*
 * Pipeline result carrying the preparation state shared across document creation.
 */
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Results
{
    public class PrepareToRetrieveIndexableProductsResult : PipeResultBase
    {
        /// <summary>
        /// Typed as object so each pipe can store whatever its document-creation pipes expect.
        /// </summary>
        public object RetrieveIndexableProductsPreparation { get; set; }
    }
}
