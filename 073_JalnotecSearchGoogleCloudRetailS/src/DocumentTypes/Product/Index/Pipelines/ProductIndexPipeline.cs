/*
 * Runs the Google product index pipelines through the pipe assembly factory. Each call starts from
 * a new, empty result that the registered pipes fill in.
 */
namespace Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Parameters;
    using Jalnotec.Search.GoogleCloudRetailSearch.DocumentTypes.Product.Index.Pipelines.Results;

    public class ProductIndexPipeline : IProductIndexPipeline
    {
        private IPipeAssemblyFactory pipeAssemblyFactory;

        public ProductIndexPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Called once per indexable product by the repository, which checks the returned result.
        /// </summary>
        public CreateGoogleCloudRetailSearchProductResult CreateSearchProduct(CreateGoogleCloudRetailSearchProductParameter parameter) =>
            this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateGoogleCloudRetailSearchProductResult());

        public UpdateSearchableAttributesResult UpdateSearchableAttributes(UpdateSearchableAttributesParameter parameter) =>
            this.pipeAssemblyFactory.ExecutePipeline(parameter, new UpdateSearchableAttributesResult());
    }
}
