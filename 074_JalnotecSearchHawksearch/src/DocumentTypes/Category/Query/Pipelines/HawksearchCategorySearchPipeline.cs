/*
 * Runs the category search as a pipeline: the parameter and a fresh result object go to the pipe
 * assembly factory, and the filled result comes back.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Hawksearch.DocumentTypes.Category.Query.Pipelines
{
    public sealed class HawksearchCategorySearchPipeline : IHawksearchCategorySearchPipeline, ISingletonLifetime, IDependency
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;
        public HawksearchCategorySearchPipeline(
            IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        /// <summary>
        /// A new result is built on each call, so no state carries over between searches even
        /// though this class is a singleton.
        /// </summary>
        public RunHawksearchCategorySearchResult RunCategorySearch(RunHawksearchCategorySearchParameter parameter)
        {
            return pipeAssemblyFactory.ExecutePipeline(parameter, new RunHawksearchCategorySearchResult());
        }
    }
}
