/*
 * Entry point for the Hawksearch content pipeline. Each call seeds a fresh result object and lets
 * the pipe assembly factory run the pipes over it.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Content.Query.Pipelines
{
    public class HawksearchContentSearchPipeline : IHawksearchContentSearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;
        public HawksearchContentSearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }
        public RunHawksearchContentSearchResult RunContentSearch(RunHawksearchContentSearchParameter parameter)
        {
            // A new result per call keeps runs apart, even though the class carries the
            // ISingletonLifetime marker. The factory is its only field.
            return pipeAssemblyFactory.ExecutePipeline(parameter, new RunHawksearchContentSearchResult());
        }
    }
}
