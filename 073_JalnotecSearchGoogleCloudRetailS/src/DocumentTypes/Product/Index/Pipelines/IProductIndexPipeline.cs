/*
 * Synchronous indexing contract in which each method takes its own parameter object and returns a
 * matching result object.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines
{
    public interface IProductIndexPipeline : IDependency
    {
        CreateGoogleCloudRetailSearchProductResult CreateSearchProduct(CreateGoogleCloudRetailSearchProductParameter parameter);
        /// <summary>
        /// Uses the Parameters and Results types of the Index pipelines namespace.
        /// </summary>
        UpdateSearchableAttributesResult UpdateSearchableAttributes(UpdateSearchableAttributesParameter parameter);
    }
}
