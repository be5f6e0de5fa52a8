/*
 * Runs the create-search-product pipeline. The pipe assembly factory executes the registered pipes
 * for a CreateHawksearchProductParameter against a fresh CreateHawksearchProductResult and returns
 * that result, from which the repository reads SearchProduct.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Product.Index.Pipelines
{
    public sealed class HawksearchProductIndexerPipeline : IHawksearchProductIndexerPipeline
  {
    private readonly IPipeAssemblyFactory pipeAssemblyFactory;

    public HawksearchProductIndexerPipeline(
      IPipeAssemblyFactory pipeAssemblyFactory)
    {
      this.pipeAssemblyFactory = pipeAssemblyFactory;
    }

    public CreateHawksearchProductResult CreateSearchProduct(CreateHawksearchProductParameter parameter)
    {
      return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateHawksearchProductResult());
    }
  }
}
