/*
 * Runs a category search by handing the parameter and a new, empty RunCategorySearchResult to the
 * pipe assembly factory, which fills that result and returns it. Each call starts from a fresh
 * result, so nothing carries over between searches.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Elasticsearch.DocumentTypes.Category.Query.Pipelines
{
    public sealed class CategorySearchPipeline: ICategorySearchPipeline
    {
        private readonly IPipeAssemblyFactory PipeAssemblyFactory;

        public CategorySearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.PipeAssemblyFactory = pipeAssemblyFactory;
        }
        
        public RunCategorySearchResult RunCategorySearch(RunCategorySearchParameter parameter)
        {
            return this.PipeAssemblyFactory.ExecutePipeline(parameter, new RunCategorySearchResult());
        }
    }
}
