/*
 * Runs a category search by handing the caller's parameter and a newly created, empty
 * RunCategorySearchResult to the injected pipe assembly factory, then returning whatever that
 * execution yields. The class holds only the factory reference.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Query.Pipelines
{
    public sealed class CategorySearchPipeline : ICategorySearchPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory _pipeAssemblyFactory;

        public CategorySearchPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this._pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public RunCategorySearchResult RunCategorySearch(RunCategorySearchParameter parameter)
        {
            // A fresh result object on every call keeps one search's collected state out of the
            // next.
            return this._pipeAssemblyFactory.ExecutePipeline<RunCategorySearchParameter, RunCategorySearchResult>(parameter, new RunCategorySearchResult());
        }
    }
}
