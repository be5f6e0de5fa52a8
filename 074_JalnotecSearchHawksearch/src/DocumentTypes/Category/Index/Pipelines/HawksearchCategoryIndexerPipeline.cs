/*
 * Creates one category document by handing the parameter and a new empty result to the pipe
 * assembly factory, which executes the pipeline for that pair.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Index.Pipelines
{
    public sealed class HawksearchCategoryIndexerPipeline : IHawksearchCategoryIndexerPipeline
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public HawksearchCategoryIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CreateSearchCategoryResult CreateSearchCategory(CreateSearchCategoryParameter parameter)
        {
            // A fresh result is created for each call, so separate calls share no output object.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new CreateSearchCategoryResult());
        }
    }
}
