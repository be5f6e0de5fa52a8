/*
 * Entry point for the two content-indexing pipelines. Each method creates an empty result of the
 * matching type, hands it to the pipe assembly factory along with the caller's parameter, and
 * returns whatever the factory gives back. The class holds only the factory reference and no
 * per-call state, which fits its ISingletonLifetime marker.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Content.Index.Pipelines
{
    public class SearchContentIndexerPipeline : ISearchContentIndexerPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public SearchContentIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            _pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public  GetIndexableContentItemsResult GetIndexableContentItems(GetIndexableContentItemsParameter parameter)
        {
            var results = _pipeAssemblyFactory.ExecutePipeline(parameter, new GetIndexableContentItemsResult());

            return results;
        }

        public  CreateSearchContentResult CreateSearchContent(CreateSearchContentParameter parameter)
        {
            var results = _pipeAssemblyFactory.ExecutePipeline(parameter, new CreateSearchContentResult());

            return results;
        }
    }
}
