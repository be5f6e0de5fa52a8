/*
 * Runs a category search as a pipeline. The parameter and a fresh result object go to the pipe
 * assembly factory, whose pipes fill the result in, and that result is returned.
 */
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchNext.DocumentTypes.Category.Query.Pipelines
{
    public sealed class ElasticsearchElasticsearchCategorySearchPipeline : IElasticsearchCategorySearchPipeline
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public ElasticsearchElasticsearchCategorySearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public RunElasticsearchCategorySearchResult RunCategorySearch(RunElasticsearchCategorySearchParameter parameter)
        {
            // A new result object is created for each call, so no values carry over from an
            // earlier search.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, new RunElasticsearchCategorySearchResult());
        }
    }
}
