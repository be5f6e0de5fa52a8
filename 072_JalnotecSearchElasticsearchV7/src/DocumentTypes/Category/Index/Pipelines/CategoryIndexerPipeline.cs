/*
 * Runs category-indexing pipelines: each method passes its parameter to the injected pipe assembly
 * factory, which executes the pipeline chosen by the parameter and result types and returns the
 * result.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Parameters;
using Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines.Results;

namespace Jalnotec.Search.ElasticsearchV7.DocumentTypes.Category.Index.Pipelines
{
    public sealed class CategoryIndexerPipeline : ICategoryIndexerPipeline, ISingletonLifetime, IDependency
    {
        /// <summary>
        /// Set once in the constructor and never changed, so the class keeps no per-call state.
        /// </summary>
        private readonly IPipeAssemblyFactory pipeAssemblyFactory;

        public CategoryIndexerPipeline(IPipeAssemblyFactory pipeAssemblyFactory)
        {
            this.pipeAssemblyFactory = pipeAssemblyFactory;
        }

        public CreateElasticsearchCategoryResult CreateElasticsearchCategory(CreateElasticsearchCategoryParameter parameter)
        {
            // Each call passes a new empty result, so the pipes start fresh instead of sharing a
            // result between calls.
            return pipeAssemblyFactory.ExecutePipeline<CreateElasticsearchCategoryParameter, CreateElasticsearchCategoryResult>(parameter, new CreateElasticsearchCategoryResult());
        }

        public MapElasticSearchCategoryPropertyResult MapElasticSearchCategoryProperty(MapElasticSearchCategoryPropertyParameter parameter)
        {
            // Same pattern, with the mapping parameter and result types selecting the pipeline.
            return pipeAssemblyFactory.ExecutePipeline<MapElasticSearchCategoryPropertyParameter, MapElasticSearchCategoryPropertyResult>(parameter, new MapElasticSearchCategoryPropertyResult());
        }
    }
}
