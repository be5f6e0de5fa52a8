/*
 * Entry point for content search: it runs the pipe chain for
 * RunElasticsearchContentSearchParameter and RunElasticsearchContentSearchResult through the pipe
 * assembly factory.
 */
namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Parameters;
    using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Content.Query.Pipelines.Results;

    public class ElasticsearchElasticsearchContentSearchPipeline : IElasticsearchContentSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ElasticsearchElasticsearchContentSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// Each call starts from a new, empty result that the pipes fill in turn, so the singleton
        /// keeps no per-search state apart from the factory. Callers get the factory's return
        /// value, not the local object.
        /// </summary>
        public RunElasticsearchContentSearchResult RunContentSearch(RunElasticsearchContentSearchParameter parameter)
        {
            var runElasticsearchContentSearchResult = new RunElasticsearchContentSearchResult();

            var result = this.pipeAssemblyFactory.ExecutePipeline(parameter, runElasticsearchContentSearchResult);
            return result;
        }
     }
}
