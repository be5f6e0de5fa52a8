/*
 * A pipe parameter with no members beyond those of PipeParameterBase.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Product.Index.Pipelines.Parameters
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class PrepareToRetrieveIndexableProductsParameter : PipeParameterBase
    {
    }
}
