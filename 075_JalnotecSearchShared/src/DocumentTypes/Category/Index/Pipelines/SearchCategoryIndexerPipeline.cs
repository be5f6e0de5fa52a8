/*
 * Serves as the entry point for the two category indexing pipelines. Each method creates an empty
 * result and passes it, with the parameter, to the pipe assembly factory, which runs the pipes
 * registered for that pair. The class keeps no state but the factory.
 */
using System;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.Shared.DocumentTypes.Category.Index.Pipelines
{
    using Jalnotec.Core.Interfaces.Dependency;

    public sealed class SearchCategoryIndexerPipeline : ISearchCategoryIndexerPipeline, ISingletonLifetime
    {
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public SearchCategoryIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public GetIndexableCategoriesResult GetIndexableCategories(GetIndexableCategoriesParameter parameter)
        {
            var result = new GetIndexableCategoriesResult();
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, result);
        }

        public MapSearchCategoryPropertyResult MapSearchCategoryProperty(MapSearchCategoryPropertyParameter parameter)
        {
            var result = new MapSearchCategoryPropertyResult();
            // The result starts empty, so Field stays null unless some pipe sets it.
            return this.pipeAssemblyFactory.ExecutePipeline(parameter, result);
        }
    }
}
