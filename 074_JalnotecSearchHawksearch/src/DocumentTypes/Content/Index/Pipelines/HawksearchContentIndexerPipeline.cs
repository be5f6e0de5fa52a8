/*
 * Two indexing entry points for content. Each runs its own pipeline with its parameter and a new,
 * empty result object.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Index.Pipelines
{
    public class HawksearchContentIndexerPipeline : IHawksearchContentIndexerPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;
        public HawksearchContentIndexerPipeline(
            IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Runs the pipes that gather the content items and pages to index for the given websites
        /// and date.
        /// </summary>
        public GetHawksearchIndexableContentItemsResult GetIndexableContentItems(GetHawksearchIndexableContentItemsParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new GetHawksearchIndexableContentItemsResult());
        }
        /// <summary>
        /// Runs the pipes that build one Hawksearch content document from a single indexable item
        /// and its context.
        /// </summary>
        public CreateHawksearchContentResult CreateHawksearchContent(CreateHawksearchContentParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new CreateHawksearchContentResult());
        }
    }
}
