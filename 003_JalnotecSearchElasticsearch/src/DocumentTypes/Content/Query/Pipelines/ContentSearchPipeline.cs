/*
 * Starts a content search by giving the pipe assembly factory the parameter and a new
 * RunContentSearchResult, which the pipes then fill. The pipes here carry Order values from 100
 * (page size) up to 500 (response mapping). A fresh result on each call keeps this singleton free
 * of per-search state.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Content.Query.Pipelines
{
    public class ContentSearchPipeline : IContentSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ContentSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public RunContentSearchResult RunContentSearch(RunContentSearchParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new RunContentSearchResult());
        }
    }
}
